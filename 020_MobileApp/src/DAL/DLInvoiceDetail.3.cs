/*
 * Takes an ACH bank-account payment for a counter or table order inside one database transaction.
 * It resolves the logged-in user and parent account, reuses or creates the invoice row with
 * invoice and receipt numbers, and builds the GIACT verification and ACH authorization requests.
 * Only after both services succeed does it write items, split records, guest and table state, and
 * a payment row. State is shared through local variables: the invoice entity, comma lists of item
 * and split ids, running totals and guest counters. Every failure returns before Commit, and
 * Commit runs only after the response and receipt mail are prepared.
 */
using ACHProfitStar.DAL;
using ACHProfitStar.ModelAch;
using GiactServices.Models;
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Transactions;
using System.Web.Script.Serialization;
using ClosedXML.Excel;
using System.Security.Cryptography;
using MobileApp.Business;
using System.Data.SqlClient;
using System.Data.Entity;
using Items = MobileApp.Model.Items;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
        #region ACH Payment
        /// <summary>
        /// Invoice for Transaction
        /// </summary>
        /// <param name="objAchTransactionInvoiceRequest"></param>
        /// <returns></returns>
        public ACHInvoiceResponse AchTransactionInvoice(GenerateInvoiceByACHRequest objAchTransactionInvoiceRequest)
        {
            // Invoice entity that becomes the stored invoice row for this payment. The instance
            // created here is always replaced by a mapping call or a database lookup before
            // anything reads it. Later steps read its Id for every child row: order discounts,
            // items, modifiers, discounts, taxes and the payment row.
            InvoiceDetails invoiceDetails = new InvoiceDetails();
            // Single response object for every exit. Failure exits fill only Message, Status and
            // StatusCode and return it. ResponseData is attached only at the end of the approved
            // path, so callers should expect a null payload whenever StatusCode reports failure.
            ACHInvoiceResponse response = new ACHInvoiceResponse();
            // Payload for an approved payment. Its PaidSubtotalAmount also serves as a running
            // total while the split-by-item branches record split rows, and that total feeds
            // PaidItemAmount and RemainingSplitItemAmount at the end.
            ACHInvoiceResponseData ResposeData_Invoice = new ACHInvoiceResponseData();
            // Merchant record for the parent account. It is loaded once the invoice row exists and
            // serves three purposes: the business name on business-checking payments, the response
            // payload and the receipt mail.
            MerchantInfo objMerchantDetails = new MerchantInfo();
            // Request for the GIACT account check. Its fields are set in the GiactCode region just
            // before the call, and its verdict decides whether the ACH authorization is attempted
            // at all.
            GverifyRequest objGverifyRequest = new GverifyRequest();
            // Request for the ACH authorization. Its nested TransactionData is filled field by
            // field below: account type, names, encrypted account and routing numbers, tax parts,
            // contact data, fixed channel values and the amount being paid now.
            AuthorizeTransactionReq objtransactionRequest = new AuthorizeTransactionReq();
            // Result of the ACH authorization. Success gates all of the order, item, guest and
            // payment writes that follow. Its Id is stored on the payment row as
            // ACHTransactionsInfoId, which links the payment to the ACH record.
            AuthorizeTransactionResponse objtransactionResponse = new AuthorizeTransactionResponse();
            // One MobileItemSplitDetails instance that every split-item branch fills and adds.
            // After each SaveChanges its SplitID is read back and used as the lookup key when
            // split modifiers, discounts, taxes and order discounts are attached.
            MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
            // Payment row written once, after the item and guest work. Either the due branch or
            // the success branch fills it. It carries the receipt number, short receipt URL, item
            // id list and split id list for the payment.
            MobilePaymentDetail objpaymentDetails = new MobilePaymentDetail();
            // Every payment recorded for this invoice number. It is read back after the new
            // payment row is saved, expanded with split-item details, and then handed to both the
            // response and the receipt mail.
            List<PaymentDetail> SplitPaymentsDetails = new List<PaymentDetail>();
            // Passed unchanged to both mail helpers at the end; nothing in this method assigns any
            // of its fields.
            TransactionResponseModel objTransactionResponseModel = new TransactionResponseModel();

            // Running sum of the stored Amount of every item row this payment touches. At the end,
            // RemainingSplitItemAmount is this sum minus PaidSubtotalAmount. For example, items of
            // 10 and 15 with 10 paid through splits give 25 - 10 = 15.
            double ItemIsTotalAmount = 0.0;
            // Account that owns the order. For a sub-user it is the parent user id; otherwise it
            // is the user's own id. It is used as the ACH UserId, for the merchant lookup, as
            // CreatedBy on new guest rows and in the reorder-level checks.
            int ParentUserId = 0;
            // itemIds collects stored item ids as a comma list, for example "7,9", and is saved on
            // the payment row. invoiceNumberStr holds the final invoice number. language selects
            // the text for every resource message once the user is known.
            string itemIds = string.Empty, SplitItemIds = string.Empty, invoiceNumberStr = string.Empty, language = string.Empty;
            // Holds the count returned by CheckInvoiceAlreadyExists. The invoice-number loops keep
            // generating new numbers while this count is above zero.
            int stateTaxChanges = 0;
            // Copy of the request's review flag, passed to both mail helpers.
            bool ReviewGenerationEnable = false;
            // Application name from the request, passed as the last-but-one argument to
            // GenerateResponseForMail.
            var logInfo = objAchTransactionInvoiceRequest.InvoiceDetails.AppName;
            // Set to 1 when the payment reuses an existing invoice number: an open order, a table
            // order, or a pay-for-item split that needs its own invoice. While it stays 0 the
            // mapped invoice is inserted as a new row.
            int isReceipt = 0;
            InvoiceDetails invoiceDetail = new InvoiceDetails();
            // shortedreceiptUrl is the long receipt link built from the configured base URL.
            // myDomain receives the shortened form, which is the value stored on the payment row
            // as ReceiptShortUrl.
            string shortedreceiptUrl = string.Empty, myDomain = string.Empty;
            // Logo flag read from the parent user's receipt configuration and passed to the mail
            // body builder. It stays false when no configuration row exists.
            bool isReceiptLogo = false;
            // Table activity entry written through TableLogs.SetLog, only for table orders. It is
            // filled after the payment status is decided, with a partial-payment or full-payment
            // action.
            var logData = new TableLogRequest();
            // First name of the acting employee, fetched only for table orders with a positive
            // user id, and recorded in the table log.
            string employeeName = string.Empty;
            // Id of the invoice row created for a pay-for-item payment. New guest rows and moved
            // item rows are attached to this id. It stays 0 on every other path.
            int Invoice_Id = 0;
            // Count returned by CheckReceiptNumberAlreadyExists; the receipt-number loop repeats
            // while it is above zero.
            int n = 0;
            var obj = new GuestDetails();
            List<GuestData> guests = new List<GuestData>();
            // GuestInvoiceID and GuestID hold the old invoice and guest for the guest being moved.
            // Cnt is the number of flagged guests at the table, counted before new guest rows are
            // added. n1 counts paid guests that have been detached from an invoice. The
            // pay-for-item full-payment branches mark the table fully paid only when Cnt equals
            // n1.
            int GuestInvoiceID = 0, GuestID = 0, Cnt = 0, n1 = 0;
            // Only the InvoiceDetails part of the request is serialized into this log line.
            ErrorLogging.LogInfo("Generate Invoice By ACH Request:" + new JavaScriptSerializer().Serialize(objAchTransactionInvoiceRequest.InvoiceDetails));
            // Outer guard for failures the inner catch cannot handle, such as creating the
            // context, starting the transaction, or an exception thrown while rolling back. It
            // reports the same failure message as the inner catch.
            try
            {
                // One context serves every read and write below, so all the SaveChanges calls
                // share the transaction opened on it. The context is disposed when the block ends.
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // Every SaveChanges below runs inside this transaction. Early returns leave
                    // before Commit, and so do exceptions, which the catch rolls back. Deletions,
                    // restocking, invoice rows and guest moves therefore persist only when the
                    // whole path reaches Commit.
                    using (var obj_trans = dbEntities.Database.BeginTransaction())
                    {
                        //Transaction Options
                        try
                        {
                            // Loads the user by login name and parent id through a stored
                            // procedure and keeps the first row. When no row comes back, the
                            // method answers with invalidUser before touching any data.
                            var userdetails = dbEntities.usp_MultipleMobileMerchantIdByEmailId(objAchTransactionInvoiceRequest.LoggedInUserName, objAchTransactionInvoiceRequest.ParentUserId).FirstOrDefault();
                            if (!object.Equals(userdetails, null))
                            {
                                // The language depends on the user id and whether the user is a
                                // sub-user. Every later resource message, including the failure
                                // texts, is looked up with it.
                                language = this.objDLDetails.GetUserLanguage(Convert.ToInt32(userdetails.UserId), Convert.ToBoolean(userdetails.IsSubUser));
                                // A sub-user's payments belong to the parent account, so
                                // ParentUserId takes Parent_UserId instead of the user's own id.
                                if (Convert.ToBoolean(userdetails.IsSubUser))
                                {
                                    ParentUserId = Convert.ToInt32(userdetails.Parent_UserId);
                                }
                                else { ParentUserId = userdetails.UserId.GetValueOrDefault(); }
                                // For table orders the employee's first name is looked up so that
                                // the table activity log can record who took the payment.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder == true)
                                {
                                    DLDetails dlDetails = new DLDetails();

                                    if (userdetails.UserId > 0)
                                    {
                                        ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                        employeeName = this.objDLDetails.getEmployeeFirstNameById(dbEntities, userdetails.UserId.GetValueOrDefault(), userdetails.IsSubUser.GetValueOrDefault());
                                        ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                    }
                                }
                                // When the request continues an open order, that invoice's number
                                // is reused. All of its stored discount, item, modifier and tax
                                // rows are deleted so the order can be written again from the
                                // request.
                                if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.OpenOrderID))
                                {
                                    // Parses the open-order id string. For example, "42" gives 42.
                                    // Text that is not a number throws, and the inner catch rolls
                                    // everything back and reports failure.
                                    int InvoId = (objAchTransactionInvoiceRequest.InvoiceDetails.OpenOrderID == null) ? 0 : Convert.ToInt32(objAchTransactionInvoiceRequest.InvoiceDetails.OpenOrderID);
                                    if (InvoId > 0)
                                    {
                                        // Loads the open invoice by id. If no row exists,
                                        // invoiceData is null, the next line throws, and the inner
                                        // catch turns that into a failed response.
                                        var invoiceData = dbEntities.InvoiceDetails.Where(x => x.Id == InvoId).FirstOrDefault();
                                        // Copying the stored number onto the request is what makes
                                        // the later numbering step take the existing-invoice path
                                        // instead of generating a new number.
                                        objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber = invoiceData.InvoiceNumber;
                                        if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber))
                                        {
                                            // Marks the payment as belonging to an existing
                                            // invoice, which sends it to the
                                            // update-or-pay-for-item branch instead of inserting a
                                            // fresh invoice row.
                                            isReceipt = 1;
                                            // Order-level discounts of the open invoice are
                                            // deleted, each with its own SaveChanges inside the
                                            // transaction.
                                            var MobileOrderDetails = dbEntities.MobileOrderDiscount.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (MobileOrderDetails != null && MobileOrderDetails.Count > 0)
                                            {
                                                foreach (var item in MobileOrderDetails)
                                                {
                                                    dbEntities.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dbEntities.SaveChanges();
                                                }
                                            }
                                            // Item rows of the open invoice are deleted. For an
                                            // inventory item with a positive InventoryID whose
                                            // name is not "gift card" (any letter case), the
                                            // quantity is first added back to stock. For example,
                                            // a row with quantity 3 returns 3 units before it is
                                            // removed.
                                            var MolblItemDetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (MolblItemDetails != null && MolblItemDetails.Count > 0)
                                            {
                                                foreach (var item in MolblItemDetails)
                                                {

                                                    if (item.IsInventoryItem && item.InventoryID > 0 && item.ItemName.ToLower() != "gift card")
                                                    {
                                                        blQuantitymanage.AddInventoryItemStock((int)item.InventoryID, item.Quantity.GetValueOrDefault(), item.ItemId, "MobileItemsDetails", dbEntities);
                                                    }
                                                    dbEntities.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dbEntities.SaveChanges();
                                                }
                                            }
                                            // Each modifier row of the open invoice has its
                                            // quantity returned to modifier stock through
                                            // blQuantitymanage, and is then deleted.
                                            var MobileItemModifier = dbEntities.MobileItemModifier.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (MobileItemModifier != null && MobileItemModifier.Count > 0)
                                            {

                                                foreach (var item in MobileItemModifier)
                                                {
                                                    if (item != null)
                                                    {
                                                        blQuantitymanage.AddModiferStock(Convert.ToInt32(item.ModifierID), item.Quantity, item.ID, "MobileItemModifier", dbEntities);
                                                    }
                                                    dbEntities.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dbEntities.SaveChanges();
                                                }
                                            }
                                            // Item-level discount rows of the open invoice are
                                            // deleted.
                                            var MobileItemDis = dbEntities.MobileItemDiscount.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (MobileItemDis != null && MobileItemDis.Count > 0)
                                            {
                                                foreach (var item in MobileItemDis)
                                                {
                                                    dbEntities.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dbEntities.SaveChanges();
                                                }
                                            }
                                            // Item tax rows of the open invoice are deleted. After
                                            // this step the open invoice has no stored child rows
                                            // left.
                                            var MobileItemTax = dbEntities.MobileItemTaxInvoice.Where(x => x.InvoiceId == InvoId).ToList();
                                            if (MobileItemTax != null && MobileItemTax.Count > 0)
                                            {
                                                foreach (var item in MobileItemTax)
                                                {
                                                    dbEntities.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                                                    dbEntities.SaveChanges();
                                                }
                                            }
                                        }
                                    }
                                }
                                // With no invoice number, a new one is generated for the parent
                                // merchant. Generation repeats until CheckInvoiceAlreadyExists
                                // reports no existing invoice with that number.
                                if (string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber))
                                {
                                    do
                                    {
                                        invoiceNumberStr = this.objDLDetails.GetNewInvoiceNumberForMobileApp(userdetails.Parent_MerchantId, dbEntities);
                                        stateTaxChanges = this.CheckInvoiceAlreadyExists(invoiceNumberStr);
                                    } while (stateTaxChanges > 0);
                                }
                                else
                                {
                                    // For a table order that already has a number, the
                                    // pay-for-item flag decides between a fresh invoice number,
                                    // for the guests being paid separately, and the table's
                                    // existing number.
                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder)
                                    {
                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.IsPayForItem)
                                        {
                                            do
                                            {
                                                invoiceNumberStr = this.objDLDetails.GetNewInvoiceNumberForMobileApp(userdetails.Parent_MerchantId, dbEntities);
                                                stateTaxChanges = this.CheckInvoiceAlreadyExists(invoiceNumberStr);
                                            } while (stateTaxChanges > 0);
                                            // The pay-for-item payment gets a new number but still
                                            // sets isReceipt. That routes it to the branch that
                                            // creates a new invoice row through the table mapping
                                            // helper.
                                            isReceipt = 1;
                                        }
                                        else
                                        {
                                            // A regular table payment keeps the table's invoice
                                            // number and is treated as an update of that existing
                                            // invoice.
                                            invoiceNumberStr = objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber;
                                            if (!string.IsNullOrEmpty(invoiceNumberStr))
                                            {
                                                isReceipt = 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a non-table order the given number is kept, and
                                        // isReceipt keeps its earlier value. Without an open
                                        // order, the invoice is therefore inserted as a new row
                                        // carrying that number.
                                        invoiceNumberStr = objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber;
                                    }
                                }

                                // Receipt numbers come from Get6Digits and are regenerated until
                                // CheckReceiptNumberAlreadyExists finds no stored receipt with
                                // that number.
                                string recpetNumber = string.Empty;
                                do
                                {
                                    recpetNumber = this.objDLDetails.Get6Digits();
                                    n = this.objDLDetails.CheckReceiptNumberAlreadyExists(recpetNumber);
                                } while (n > 0);

                                // The receipt link is the MobileReciptURL app setting followed by
                                // the Base64 of the UTF-8 receipt number. For example, "123456"
                                // becomes "MTIzNDU2".
                                string appDomain = ConfigurationManager.AppSettings["MobileReciptURL"];
                                string dataString = Convert.ToBase64String(Encoding.UTF8.GetBytes((recpetNumber)));
                                shortedreceiptUrl = appDomain + dataString;
                                // The asynchronous shortener runs on the thread pool and this
                                // thread blocks on Wait. If the call fails, Wait throws an
                                // AggregateException, the inner catch rolls back, and the payment
                                // fails before any verification or charge is attempted.
                                var t = Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl));
                                t.Wait();
                                // Only the shortened URL is kept; it reaches the payment row as
                                // ReceiptShortUrl.
                                var shortedVal = t.Result.shortUrl;
                                myDomain = shortedVal;
                                // The receipt number is placed on the request before the mapping
                                // call below, so the mapped invoice can carry it.
                                objAchTransactionInvoiceRequest.InvoiceDetails.ReceiptNumber = recpetNumber;


                                // The final invoice number, whether generated or reused, is
                                // written back to the request before mapping, because the mapping
                                // and the pay-for-item lookups read it from there.
                                objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber = invoiceNumberStr;
                                if (objAchTransactionInvoiceRequest.IsReviewGenerationEnable)
                                {
                                    ReviewGenerationEnable = true;
                                }
                                else { ReviewGenerationEnable = false; }

                                // Maps the request to a new invoice entity. The existing-invoice
                                // branch below replaces this object with its own mapping or with
                                // the stored row.
                                invoiceDetails = GenericHandler.SetInvoiceDetailsValue(objAchTransactionInvoiceRequest.InvoiceDetails);

                                // PaymentTypeId is chosen in this order: split by guest, then
                                // split by item, then split by amount when less than the total is
                                // paid, otherwise full payment. For example, paying 20 of 50 with
                                // neither split flag set gives SplitByAmount.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest)
                                {
                                    objAchTransactionInvoiceRequest.InvoiceDetails.PaymentTypeId = MobileAppStaticValue.SplitByGuest;
                                }
                                else if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByItem)
                                {
                                    objAchTransactionInvoiceRequest.InvoiceDetails.PaymentTypeId = MobileAppStaticValue.SplitByItem;
                                }
                                else if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                {
                                    objAchTransactionInvoiceRequest.InvoiceDetails.PaymentTypeId = MobileAppStaticValue.SplitByAmount;
                                }
                                else
                                {
                                    objAchTransactionInvoiceRequest.InvoiceDetails.PaymentTypeId = MobileAppStaticValue.FullPayment;
                                }

                                // Existing-number path. A pay-for-item payment inserts its own
                                // invoice row; any other payment loads the stored invoice with
                                // this number and updates it in place.
                                if (isReceipt > 0)
                                {
                                    // Builds the pay-for-item invoice with the table mapping
                                    // helper and stamps the creator, the user and parent ids, the
                                    // payment type, tender and mode, the totals and the customer
                                    // name from the request.
                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.IsPayForItem == true)
                                    {

                                        invoiceDetails = GenericHandler.SetInvoiceTableDetailsValueLeaveForTable(objAchTransactionInvoiceRequest.InvoiceDetails);
                                        invoiceDetails.CreatedBy = objAchTransactionInvoiceRequest.InvoiceDetails.LoggedInUserName;
                                        // Creation time is stored in UTC.
                                        invoiceDetails.CreatedDate = DateTime.UtcNow;
                                        invoiceDetails.UserId = userdetails.UserId;
                                        invoiceDetails.IsSubUser = Convert.ToBoolean(userdetails.IsSubUser);
                                        invoiceDetails.ActualTotalAmount = objAchTransactionInvoiceRequest.InvoiceDetails.ActualTotalAmount;
                                        invoiceDetails.Parent_UserID = Convert.ToInt32(userdetails.Parent_UserId);
                                        invoiceDetails.PaymentId = objAchTransactionInvoiceRequest.InvoiceDetails.PaymentTypeId;
                                        invoiceDetails.IsSplitByGuest = objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest;
                                        invoiceDetails.TenderType = objAchTransactionInvoiceRequest.InvoiceDetails.TenderType;
                                        invoiceDetails.PaymentMode = objAchTransactionInvoiceRequest.InvoiceDetails.PaymentMode;
                                        invoiceDetails.TotalAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount;
                                        invoiceDetails.CustomerFirstName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.FirstName;
                                        invoiceDetails.CustomerLastName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.LastName;
                                        // The signature or photo arrives as a data URI. The png,
                                        // jpg and jpeg prefixes are stripped before the Base64
                                        // text is stored under the invoice number. A null result
                                        // is stored as an empty path.
                                        if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.Picture))
                                        {
                                            invoiceDetails.ImagePath = this.objDLDetails.Base64ToImage(objAchTransactionInvoiceRequest.InvoiceDetails.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber);
                                            if (invoiceDetails.ImagePath == null)
                                            {
                                                invoiceDetails.ImagePath = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            invoiceDetails.ImagePath = string.Empty;
                                        }
                                        // Inserts the pay-for-item invoice and reads it back by
                                        // invoice number. The resulting Id goes into Invoice_Id,
                                        // which the guest loop below stamps on new guest rows and
                                        // moved items.
                                        dbEntities.InvoiceDetails.Add(invoiceDetails);
                                        dbEntities.SaveChanges();
                                        var data = dbEntities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumberStr).FirstOrDefault();
                                        Invoice_Id = data.Id;
                                        invoiceDetails.Id = Invoice_Id;
                                    }
                                    else
                                    {
                                        // Loads the stored invoice with this number. If none
                                        // exists the object is null, the next assignment throws,
                                        // and the inner catch rolls back.
                                        invoiceDetails = dbEntities.InvoiceDetails.Where(x => x.InvoiceNumber == objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber).FirstOrDefault();

                                        // The stored invoice takes its creator, creation time,
                                        // user, payment type, tender, totals, customer name and
                                        // receipt number from this payment.
                                        invoiceDetails.CreatedBy = objAchTransactionInvoiceRequest.InvoiceDetails.LoggedInUserName;
                                        invoiceDetails.CreatedDate = DateTime.UtcNow;
                                        invoiceDetails.UserId = userdetails.UserId;
                                        invoiceDetails.IsSubUser = Convert.ToBoolean(userdetails.IsSubUser);
                                        invoiceDetails.ActualTotalAmount = objAchTransactionInvoiceRequest.InvoiceDetails.ActualTotalAmount;
                                        invoiceDetails.Parent_UserID = Convert.ToInt32(userdetails.Parent_UserId);
                                        invoiceDetails.PaymentId = objAchTransactionInvoiceRequest.InvoiceDetails.PaymentTypeId;
                                        invoiceDetails.IsSplitByGuest = objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest;
                                        invoiceDetails.TenderType = objAchTransactionInvoiceRequest.InvoiceDetails.TenderType;
                                        invoiceDetails.PaymentMode = objAchTransactionInvoiceRequest.InvoiceDetails.PaymentMode;
                                        invoiceDetails.TotalAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount;
                                        invoiceDetails.CustomerFirstName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.FirstName;
                                        invoiceDetails.CustomerLastName = objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.LastName;
                                        // Only this update branch copies the receipt number onto
                                        // the invoice row here.
                                        invoiceDetails.RecieptNumber = objAchTransactionInvoiceRequest.InvoiceDetails.ReceiptNumber;
                                        if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.Picture))
                                        {
                                            invoiceDetails.ImagePath = this.objDLDetails.Base64ToImage(objAchTransactionInvoiceRequest.InvoiceDetails.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty), objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber);
                                            if (invoiceDetails.ImagePath == null)
                                            {
                                                invoiceDetails.ImagePath = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            invoiceDetails.ImagePath = string.Empty;
                                        }
                                        // The row is already tracked by the context, so
                                        // SaveChanges persists the changed fields without an Add.
                                        dbEntities.SaveChanges();
                                    }
                                }
                                else
                                {
                                    // New-invoice path. The mapped invoice gets the cheque payment
                                    // mode, the user and parent ids, the user id as text in
                                    // CreatedBy, the guest-split flag and the payment type, and is
                                    // then inserted.
                                    invoiceDetails.PaymentMode = MessageLog.Cheque.ToString();
                                    invoiceDetails.UserId = userdetails.UserId;
                                    invoiceDetails.IsSubUser = Convert.ToBoolean(userdetails.IsSubUser);
                                    invoiceDetails.CreatedBy = Convert.ToString(userdetails.UserId);
                                    invoiceDetails.CreatedDate = DateTime.UtcNow;
                                    invoiceDetails.Parent_UserID = Convert.ToInt32(userdetails.Parent_UserId);
                                    invoiceDetails.IsSplitByGuest = objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest;
                                    invoiceDetails.PaymentId = objAchTransactionInvoiceRequest.InvoiceDetails.PaymentTypeId;
                                    // After the insert, invoiceDetails.Id is the key that every
                                    // order discount, item row and payment row written below
                                    // refers to.
                                    dbEntities.InvoiceDetails.Add(invoiceDetails);
                                    dbEntities.SaveChanges();
                                }
                                // Pay-for-item: each guest in the request is moved from the
                                // table's invoice to the new invoice. The guest gets a new guest
                                // row, and the guest's items and their modifiers, discounts and
                                // taxes are re-pointed to it.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsPayForItem == true)
                                {
                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails != null)
                                    {
                                        guests = objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails;
                                        int tableid = objAchTransactionInvoiceRequest.InvoiceDetails.TableId;
                                        // Cnt counts the table's flagged guests before any new
                                        // guest rows are added. The full-payment branches compare
                                        // it with n1 to decide whether the table is fully paid.
                                        Cnt = dbEntities.GuestDetails.Where(x => x.TableId == tableid && x.IsFlag == true).Count();

                                        foreach (var objGuestData in guests)
                                        {
                                            obj.GuestName = objGuestData.GuestName;
                                            // The request's InvoiceId and GuestId name the guest's
                                            // old invoice and old guest row. They are the keys for
                                            // finding the rows to move.
                                            GuestInvoiceID = Convert.ToInt32(objGuestData.InvoiceId);
                                            GuestID = objGuestData.GuestId;
                                            obj.IsWholeTable = false;
                                            obj.CreatedDate = DateTime.UtcNow;
                                            obj.ModifiedDate = DateTime.UtcNow;
                                            obj.ModifiedBy = ParentUserId;
                                            obj.CreatedBy = ParentUserId;
                                            obj.IsActive = true;
                                            obj.IsDeleted = false;
                                            // The new guest row is attached to the new invoice and
                                            // flagged as a pay-for-item guest that is still active
                                            // and not released.
                                            obj.InvoiceId = Invoice_Id;
                                            obj.TableId = objAchTransactionInvoiceRequest.InvoiceDetails.TableId;
                                            obj.IsRelease = false;
                                            obj.IsFlag = true;
                                            obj.IsPayForItem = true;

                                            dbEntities.GuestDetails.Add(obj);
                                            dbEntities.SaveChanges();
                                            // Only guests listed with items have rows to move.
                                            if (objGuestData.Items != null)
                                            {
                                                // The move target is the first guest row attached to
                                                // the new invoice.
                                                var guesttd = dbEntities.GuestDetails.Where(x => x.InvoiceId == Invoice_Id).FirstOrDefault();
                                                if (guesttd != null)
                                                {
                                                    // Item rows store GuestId as text, so the old guest
                                                    // id is converted before matching items by old guest
                                                    // and old invoice.
                                                    string GStID = Convert.ToString(GuestID);
                                                    var itemDetailsList = dbEntities.MobileItemsDetails.Where(x => x.GuestId == GStID && x.InvoiceId == GuestInvoiceID).ToList();
                                                    if (itemDetailsList != null)
                                                    {
                                                        foreach (var itemsdetails in itemDetailsList)
                                                        {
                                                            int Itemsid = itemsdetails.ItemId;
                                                            // Each item is re-pointed to the new guest row's id
                                                            // and the new invoice.
                                                            itemsdetails.GuestId = Convert.ToString(guesttd.Id);
                                                            itemsdetails.InvoiceId = guesttd.InvoiceId;
                                                            dbEntities.SaveChanges();
                                                            //Modifer

                                                            var modifery = dbEntities.MobileItemModifier.Where(x => x.ItemId == Itemsid && x.InvoiceId == GuestInvoiceID).ToList();
                                                            // Modifiers of the moved item on the old invoice are
                                                            // matched by item id and moved to the new invoice.
                                                            if (modifery != null)
                                                            {
                                                                foreach (var det in modifery)
                                                                {
                                                                    det.InvoiceId = guesttd.InvoiceId;
                                                                    dbEntities.SaveChanges();
                                                                }
                                                            }

                                                            // Item discounts on the old invoice for this item id
                                                            // follow the item to the new invoice.
                                                            var itemdiscount = dbEntities.MobileItemDiscount.Where(x => x.ItemId == Itemsid && x.InvoiceId == GuestInvoiceID).ToList();
                                                            if (itemdiscount != null)
                                                            {
                                                                foreach (var det in itemdiscount)
                                                                {
                                                                    det.InvoiceId = guesttd.InvoiceId;
                                                                    dbEntities.SaveChanges();
                                                                }
                                                            }

                                                            // Item tax rows on the old invoice for this item id
                                                            // follow the item to the new invoice.
                                                            var item = dbEntities.MobileItemTaxInvoice.Where(x => x.ItemId == Itemsid && x.InvoiceId == GuestInvoiceID).ToList();
                                                            if (item != null)
                                                            {
                                                                foreach (var det in item)
                                                                {
                                                                    det.InvoiceId = guesttd.InvoiceId;
                                                                    dbEntities.SaveChanges();
                                                                }
                                                            }


                                                        }
                                                    }
                                                    // The old guest row is detached: InvoiceId becomes 0
                                                    // and IsFlag false, so table queries that filter on
                                                    // IsFlag no longer count it.
                                                    var data1 = dbEntities.GuestDetails.Where(x => x.Id == GuestID).ToList();
                                                    if (data1 != null)
                                                    {
                                                        foreach (GuestDetails cc in data1)
                                                        {
                                                            cc.InvoiceId = 0;
                                                            cc.IsFlag = false;
                                                            dbEntities.SaveChanges();
                                                        }

                                                    }
                                                    // Counts the table's paid guests that are detached
                                                    // (InvoiceId 0). The count is added to n1 once per
                                                    // guest processed, so n1 accumulates across the
                                                    // loop. For example, two guests that each see one
                                                    // such row give n1 = 2.
                                                    var data = dbEntities.GuestDetails.Where(x => x.TableId == objAchTransactionInvoiceRequest.InvoiceDetails.TableId && x.IsPaid == true).ToList();
                                                    if (data != null)
                                                    {
                                                        foreach (GuestDetails dd in data)
                                                        {
                                                            if (dd.InvoiceId == 0)
                                                            {
                                                                n1++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Restores the final invoice number on the request, since the
                                    // receipt helpers and the payment lookup later read it from
                                    // there.
                                    objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber = invoiceNumberStr;
                                }
                                // Merchant details come from the parent account, so a sub-user's
                                // payment shows the owner's merchant name and data.
                                objMerchantDetails = this.objDLDetails.GetMerchantDetails(ParentUserId, false);
                                ErrorLogging.LogInfo("AchTransactionInvoice MerchantInfo Response:" + new JavaScriptSerializer().Serialize(objMerchantDetails));
                                // A payment needs at least a first or a last name. With both empty
                                // the method fails here, before any verification or charge, and
                                // the rows written so far are never committed.
                                if (string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.FirstName) && string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.CustomerInfo.LastName))
                                {
                                    response.Message = GenericHandler.GetResourceValue("EmptyFirstName", language);
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                                    return response;
                                }

                                #region GiactCode

                                // The request's account type picks one of three ACH profiles. Each
                                // one sets the customer name from the invoice and the account type
                                // sent to GIACT.
                                if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountType))
                                {
                                    // A type containing the Saving value becomes a personal
                                    // savings payment.
                                    if (objAchTransactionInvoiceRequest.AchTransactionRequest.AccountType.Contains(MobileAppStaticValue.Saving))
                                    {
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.AccountType = MobileAppStaticValue.Saving;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment = false;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.FirstName = invoiceDetails.CustomerFirstName;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.LastName = invoiceDetails.CustomerLastName;
                                        objGverifyRequest.AccountType = MobileAppStaticValue.Saving;
                                    }
                                    else if (objAchTransactionInvoiceRequest.AchTransactionRequest.AccountType.Contains(MobileAppStaticValue.BusinessChecking))
                                    {
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.AccountType = MobileAppStaticValue.Checking;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment = true;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.BusinessName = objMerchantDetails.MerchantName;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.FirstName = invoiceDetails.CustomerFirstName;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.LastName = invoiceDetails.CustomerLastName;
                                        objGverifyRequest.AccountType = MobileAppStaticValue.Checking;
                                    }
                                    else
                                    {
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.AccountType = MobileAppStaticValue.Checking;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.IsBusinessPayment = false;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.FirstName = invoiceDetails.CustomerFirstName;
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.LastName = invoiceDetails.CustomerLastName;
                                        objGverifyRequest.AccountType = MobileAppStaticValue.Checking;
                                    }
                                }

                                // Tax parts are taken from the item taxes. The lists are
                                // flattened, and for each part the first tax whose lowercased name
                                // contains "reduce", "mun" or "stat" is used; a part with no match
                                // becomes 0. A name like "Reduced State Tax" contains both
                                // "reduce" and "stat", so it can feed two parts.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null && objAchTransactionInvoiceRequest.InvoiceDetails.Items.Count > 0)
                                {
                                    var SalesItemList = from itemsList in objAchTransactionInvoiceRequest.InvoiceDetails.Items
                                                        from itemTaxList in itemsList.ItemTax
                                                        select itemTaxList;
                                    if (SalesItemList != null)
                                    {
                                        // For example, item taxes "State Tax" 2.5 and "Municipal"
                                        // 1.0 give StateTax 2.5, MunicipalTax 1.0 and
                                        // ReduceStateTax 0.
                                        double reduceStateTax = Convert.ToDouble(SalesItemList.Where(x => x.TaxName.ToLower().Contains("reduce")).Select(x => x.TaxValue).FirstOrDefault());
                                        double municipalTax = Convert.ToDouble(SalesItemList.Where(x => x.TaxName.ToLower().Contains("mun")).Select(x => x.TaxValue).FirstOrDefault());
                                        double salesTax = Convert.ToDouble(SalesItemList.Where(x => x.TaxName.ToLower().Contains("stat")).Select(x => x.TaxValue).FirstOrDefault());
                                        objAchTransactionInvoiceRequest.InvoiceDetails.StateTax = salesTax;
                                        objAchTransactionInvoiceRequest.InvoiceDetails.MunicipalTax = municipalTax;
                                        objAchTransactionInvoiceRequest.InvoiceDetails.ReduceStateTax = reduceStateTax;
                                    }
                                }
                                // When the request carries per-payment taxes, they replace the
                                // values taken from the items, using the same name matching.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PayingAmountTax != null && objAchTransactionInvoiceRequest.InvoiceDetails.PayingAmountTax.Count > 0)
                                {
                                    var SalesItemList = from itemsList in objAchTransactionInvoiceRequest.InvoiceDetails.PayingAmountTax
                                                        select itemsList;
                                    if (SalesItemList != null)
                                    {
                                        double reduceStateTax = Convert.ToDouble(SalesItemList.Where(x => x.TaxName.ToLower().Contains("reduce")).Select(x => x.TaxValue).FirstOrDefault());
                                        double municipalTax = Convert.ToDouble(SalesItemList.Where(x => x.TaxName.ToLower().Contains("mun")).Select(x => x.TaxValue).FirstOrDefault());
                                        double salesTax = Convert.ToDouble(SalesItemList.Where(x => x.TaxName.ToLower().Contains("stat")).Select(x => x.TaxValue).FirstOrDefault());
                                        objAchTransactionInvoiceRequest.InvoiceDetails.StateTax = salesTax;
                                        objAchTransactionInvoiceRequest.InvoiceDetails.MunicipalTax = municipalTax;
                                        objAchTransactionInvoiceRequest.InvoiceDetails.ReduceStateTax = reduceStateTax;
                                    }
                                }
                                // The country code is read from the mobile configuration for this
                                // login and parent. It decides whether CustomTax is sent.
                                string countrycode = dbEntities.usp_MobileConfigurationByEmail(objAchTransactionInvoiceRequest.LoggedInUserName, objAchTransactionInvoiceRequest.InvoiceDetails.ParentUserId).Select(x => x.CountryCode).FirstOrDefault();
                                // With no per-payment taxes, the tax paid with this transaction is
                                // the invoice's whole TaxAmount, converted to decimal.
                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PayingAmountTax.Count == 0)
                                {
                                    objAchTransactionInvoiceRequest.InvoiceDetails.PayingTaxPerTranscation = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.TaxAmount);
                                }
                                // Account and routing numbers are encrypted with EncryptManager
                                // before they go into the authorization request.
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber);
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.RoutingNumber);
                                // The reduced state, state and municipal tax parts are passed to
                                // the authorization as decimals.
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.ReducedStateTax = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.ReduceStateTax);
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.SalesTax = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.StateTax);
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.MuncipalTax = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.MunicipalTax);
                                // CustomTax is sent only when the lowercased country code contains
                                // "us". For example, "US" qualifies and "CA" does not; "AUS" also
                                // contains "us".
                                if (countrycode != null)
                                {
                                    if (countrycode.ToLower().Contains("us"))
                                    {
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.CustomTax = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PayingTaxPerTranscation);
                                    }
                                }
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.AccountNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber);
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.RoutingNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.RoutingNumber);
                                // DeviceType is copied only when the request supplies one.
                                if (!string.IsNullOrEmpty(objAchTransactionInvoiceRequest.InvoiceDetails.DeviceType))
                                {
                                    objtransactionRequest.AuthorizeTransactionData.TransactionData.DeviceType = objAchTransactionInvoiceRequest.InvoiceDetails.DeviceType;
                                }
                                // The customer's phone and e-mail are taken from the invoice
                                // entity, which means from the mapped or stored invoice row rather
                                // than directly from the request.
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.BillingPhone = invoiceDetails.CustomerMobileNumber;
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.EmailAddress = invoiceDetails.CustomerEmailId;
                                // Channel fields are fixed for this flow: a retail ACH sale that
                                // originates over the internet.
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.IndustryType = MobileAppStaticValue.Retail;
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.SettlementType = MobileAppStaticValue.Ach;
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.PaymentOrigin = MobileAppStaticValue.Internet;
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.OperationType = MobileAppStaticValue.Sale;
                                // The authorized amount is the amount being paid now, not the
                                // invoice total. For example, paying 20 of a 50 invoice authorizes
                                // 20.
                                objtransactionRequest.AuthorizeTransactionData.TransactionData.TotalAmount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                // The transaction is booked to the parent account. When a sub-user
                                // takes the payment, that sub-user's id is also sent as
                                // EmployeeId.
                                objtransactionRequest.AuthorizeTransactionData.UserId = ParentUserId;
                                if ((Convert.ToBoolean(userdetails.IsSubUser).Equals(true)))
                                {
                                    objtransactionRequest.AuthorizeTransactionData.TransactionData.EmployeeId = userdetails.UserId.GetValueOrDefault();
                                }
                                // Only the gVerify account check is enabled; the identify and
                                // authenticate checks are turned off.
                                objGverifyRequest.GVerifyEnabled = true;
                                objGverifyRequest.GIdentifyEnabled = false;
                                objGverifyRequest.GAuthenticateEnabled = false;
                                // GIACT receives its own encrypted copies of the account and
                                // routing numbers.
                                objGverifyRequest.AccountNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber);
                                objGverifyRequest.RoutingNumber = EncryptManager.Encrypt(objAchTransactionInvoiceRequest.AchTransactionRequest.RoutingNumber);
                                objGverifyRequest.AccountType = objAchTransactionInvoiceRequest.AchTransactionRequest.AccountType;
                                // The amount sent for the check is the ACH request's ChequeAmount,
                                // which is a separate field from the invoice's PaidAmount.
                                objGverifyRequest.CheckAmount = objAchTransactionInvoiceRequest.AchTransactionRequest.ChequeAmount;
                                // GIACT credentials come from giactUserName and giactPassword, and
                                // the parent account is sent as UserId.
                                objGverifyRequest.UserName = giactUserName;
                                objGverifyRequest.Password = giactPassword;
                                objGverifyRequest.UserId = ParentUserId;
                                // No customer identity data is sent with the check.
                                objGverifyRequest.objGiactCustomerInformation = null;
                                GiactServices.Giact obj_Giact = new GiactServices.Giact();
                                ACHProfitStar.DAL.DLDetails obj_transaction = new ACHProfitStar.DAL.DLDetails();
                                // Runs the GIACT check. If it returns no response, or no
                                // VerificationResponse, the outcome is
                                // InvoiceNotGeneratedACHPaymentFailed and nothing is charged.
                                GverifyResponse objGiactResponse = obj_Giact.GetgVerifyDetails(objGverifyRequest);
                                if (objGiactResponse != null && objGiactResponse.VerificationResponse != null)
                                {
                                    // The verdict is lowercased and compared with
                                    // MobileAppStaticValue.VerificationResponse. Any other verdict
                                    // fails with GiactVerificationFailed before authorization.
                                    if (objGiactResponse.VerificationResponse.ToLower() == MobileAppStaticValue.VerificationResponse)
                                    {

                                        // The GIACT id is passed on so that the authorization is
                                        // tied to this verification.
                                        objtransactionRequest.AuthorizeTransactionData.TransactionData.GiactId = objGiactResponse.GiactId;
                                        // Authorizes the ACH sale. If Success is false the method
                                        // fails with AuthorizedTransactionFailed, and none of the
                                        // item, guest or payment writes below take place.
                                        objtransactionResponse = obj_transaction.AuthorizeTransaction(objtransactionRequest);

                                        if (objtransactionResponse.Success)
                                        {
                                            MobileItemsDetails itemDetails = new MobileItemsDetails();
                                            // Order-level discounts are stored only for counter
                                            // orders. Each one is attached to the invoice id and
                                            // saved as it is added.
                                            if (!objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder)
                                            {
                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.OrderDiscounts != null)
                                                {
                                                    foreach (OrderDiscount objOrderDiscount in objAchTransactionInvoiceRequest.InvoiceDetails.OrderDiscounts)
                                                    {
                                                        MobileOrderDiscount objMobileOrderDiscount = new MobileOrderDiscount();
                                                        objMobileOrderDiscount.Discount = objOrderDiscount.Discount;
                                                        objMobileOrderDiscount.Price = objOrderDiscount.Price;
                                                        objMobileOrderDiscount.InvoiceId = invoiceDetails.Id;
                                                        objMobileOrderDiscount.amount = objOrderDiscount.Amount;
                                                        objMobileOrderDiscount.dollarOrPercent = objOrderDiscount.DollarOrPercent;
                                                        objMobileOrderDiscount.CustomDiscount = objOrderDiscount.CustomDiscount;
                                                        objMobileOrderDiscount.DiscountID = objOrderDiscount.DiscountID;
                                                        dbEntities.MobileOrderDiscount.Add(objMobileOrderDiscount);
                                                        dbEntities.SaveChanges();
                                                    }
                                                }
                                            }

                                            // Table orders update the item rows already stored for
                                            // the table and change guest and table flags. Counter
                                            // orders insert fresh item rows and take stock out of
                                            // inventory.
                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder == true)
                                            {

                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsPayForItem == true)
                                                {
                                                    // The table must exist and not be deleted. If it is
                                                    // missing, the result is RecordNotFound even though
                                                    // the authorization has already succeeded.
                                                    TableDetails chkTable = dbEntities.TableDetails.Where(x => x.Id == objAchTransactionInvoiceRequest.InvoiceDetails.TableId && x.IsDeleted == false).FirstOrDefault();

                                                    if (chkTable != null)
                                                    {
                                                        // A table that is already fully paid is refused with
                                                        // PaymentCompleted. The return happens before
                                                        // Commit, so this payment's writes are not kept.
                                                        if (chkTable.IsFullPaid == true)
                                                        {
                                                            response.Message = GenericHandler.GetResourceValue("PaymentCompleted", language);
                                                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                            return response;
                                                        }
                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest == false)
                                                        {
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByItem == false)
                                                            {
                                                                // Split by amount, partial: only guests that the
                                                                // request marks IsPaid, and that are still flagged
                                                                // and unreleased on this table, are marked paid.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                                {
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails != null)
                                                                    {
                                                                        foreach (GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                var guest = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (guest != null)
                                                                                {
                                                                                    guest.IsPaid = true;
                                                                                    dbEntities.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Split by amount, full: every flagged, unreleased,
                                                                    // unpaid guest on the table is marked paid.
                                                                    var guestdetails = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                                                    if (guestdetails != null)
                                                                    {
                                                                        foreach (GuestDetails cc in guestdetails)
                                                                        {
                                                                            cc.IsPaid = true;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                        // In the pay-for-item flow the table is marked fully
                                                                        // paid only when the flagged-guest count equals the
                                                                        // detached-paid count. For example, Cnt 3 and n1 3
                                                                        // set IsFullPaid; Cnt 3 and n1 2 leave it unset.
                                                                        if (Cnt == n1)
                                                                        {
                                                                            chkTable.IsFullPaid = true;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            //Split By Item

                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByItem == true)
                                                            {
                                                                // Split by item, partial payment: each item in the
                                                                // request updates its stored row on this invoice,
                                                                // and any split entries are recorded against it.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                                {
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null)
                                                                    {
                                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null && objAchTransactionInvoiceRequest.InvoiceDetails.Items.Count > 0)
                                                                        {
                                                                            foreach (Items invoice in objAchTransactionInvoiceRequest.InvoiceDetails.Items)
                                                                            {
                                                                                // The stored item row is matched by invoice id and
                                                                                // item id. Request items without a stored row are
                                                                                // skipped, and nothing new is inserted for them.
                                                                                MobileItemsDetails objitemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                                                if (objitemdetails != null)
                                                                                {
                                                                                    objitemdetails.InvoiceId = invoiceDetails.Id;
                                                                                    objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                    objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                                                    // Request values overwrite the stored item. Nulls
                                                                                    // become an empty string or 0, and
                                                                                    // LeftQuantityAfterRefund restarts at the full
                                                                                    // quantity.
                                                                                    objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                                    objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                                    objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                    objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                    objitemdetails.Amount = invoice.Amount == null ? 0.0 : invoice.Amount;
                                                                                    objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0.0 : invoice.FoodAmount;
                                                                                    objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0.0 : invoice.ItemTaxAmount;
                                                                                    objitemdetails.IsActive = true;
                                                                                    objitemdetails.CreatedDate = DateTime.Now;
                                                                                    objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                                                    objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0.0 : invoice.ItemODAmount;
                                                                                    objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                                    // The item is flagged as a split payment whenever
                                                                                    // the request carries any split items.
                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        objitemdetails.IsSplitItemPayment = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        objitemdetails.IsSplitItemPayment = false;
                                                                                    }
                                                                                    dbEntities.SaveChanges();
                                                                                    // Positive item ids are appended to the comma list.
                                                                                    // For example, ids 7 and then 9 give "7,9".
                                                                                    if (objitemdetails.ItemId > 0)
                                                                                    {

                                                                                        if (string.IsNullOrEmpty(itemIds))
                                                                                        {
                                                                                            itemIds = itemIds + objitemdetails.ItemId;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            itemIds = itemIds + ',' + objitemdetails.ItemId;
                                                                                        }
                                                                                    }
                                                                                    // The stored amount, already defaulted to 0 when
                                                                                    // null, is added to the running item total.
                                                                                    ItemIsTotalAmount += (double)objitemdetails.Amount;
                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        // The item row is re-read using Invoice_Id, the id
                                                                                        // of the invoice created for this pay-for-item
                                                                                        // payment.
                                                                                        var itemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == Invoice_Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                                        foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                        {
                                                                                            // Only the first split entry with the same item id
                                                                                            // is recorded for this item; the break stops the
                                                                                            // search after it.
                                                                                            if (splitInvoice.ItemId == itemdetails.ItemId)
                                                                                            {
                                                                                                splitItemDetails.ItemID = itemdetails.ItemId;
                                                                                                splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                                splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                                splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                                splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                                splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                                splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                                splitItemDetails.InvoiceId = itemdetails.InvoiceId;
                                                                                                splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                                splitItemDetails.IsInventoryItem = itemdetails.IsInventoryItem;
                                                                                                splitItemDetails.InventoryID = itemdetails.InventoryID;
                                                                                                splitItemDetails.IsRefunded = false;
                                                                                                splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                                splitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                                // Saving the split row assigns its SplitID, which is
                                                                                                // copied back onto the request entry and used to
                                                                                                // link the split's modifiers, discounts and taxes.
                                                                                                dbEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                                dbEntities.SaveChanges();
                                                                                                splitInvoice.ItemID = itemdetails.ItemId;
                                                                                                splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                                                // The remaining quantity is the stored quantity
                                                                                                // minus the split quantity, or 0 if either is
                                                                                                // missing. For example, 4 minus 1 leaves 3. Amount,
                                                                                                // tax and order-discount remainders are computed the
                                                                                                // same way.
                                                                                                splitInvoice.LeftQuantityAfterSplit = itemdetails.Quantity.HasValue && splitInvoice.Quantity.HasValue ? itemdetails.Quantity.GetValueOrDefault() - splitInvoice.Quantity.GetValueOrDefault() : 0;
                                                                                                splitInvoice.LeftAmountAfterSplit = itemdetails.Amount.HasValue && splitInvoice.Amount.HasValue ? itemdetails.Amount.GetValueOrDefault() - splitInvoice.Amount.GetValueOrDefault() : 0;
                                                                                                // Subtraction binds tighter than ??. If the stored
                                                                                                // discount is 5 and the split discount is 2, the
                                                                                                // result is 3. If the split discount is null, the
                                                                                                // difference is null and ?? turns it into 0.
                                                                                                splitInvoice.RemainingItemDiscount = itemdetails.Discount.HasValue ? Convert.ToDouble(itemdetails.Discount) - splitInvoice.Discount ?? 0 : 0;
                                                                                                splitInvoice.RemainingItemTaxAmount = itemdetails.ItemTaxAmount.HasValue && splitInvoice.ItemTaxAmount.HasValue ? itemdetails.ItemTaxAmount.GetValueOrDefault() - splitInvoice.ItemTaxAmount.GetValueOrDefault() : 0;
                                                                                                splitInvoice.RemainingItemODAmount = itemdetails.ItemODAmount.HasValue && splitInvoice.ItemODAmount.HasValue ? itemdetails.ItemODAmount.GetValueOrDefault() - splitInvoice.ItemODAmount.GetValueOrDefault() : 0;
                                                                                                // When the remainder is 0, the item's quantity is
                                                                                                // recomputed with lifted subtraction, which gives 0
                                                                                                // when either side is null or both are equal.
                                                                                                invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit == 0 ? (itemdetails.Quantity - splitInvoice.Quantity).GetValueOrDefault() : splitInvoice.LeftQuantityAfterSplit;
                                                                                                // Each saved SplitID is appended to the comma list
                                                                                                // stored on the payment row; the receipt step later
                                                                                                // expands that list back into split details.
                                                                                                if (splitInvoice.SplitID > 0)
                                                                                                {

                                                                                                    if (string.IsNullOrEmpty(SplitItemIds))
                                                                                                    {
                                                                                                        SplitItemIds = SplitItemIds + splitInvoice.SplitID;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        SplitItemIds = SplitItemIds + ',' + splitInvoice.SplitID;
                                                                                                    }
                                                                                                }
                                                                                                break;
                                                                                            }
                                                                                        }

                                                                                    }
                                                                                    // Modifiers update stored rows matched by item and
                                                                                    // modifier text. Modifiers with no stored row are
                                                                                    // skipped.
                                                                                    if (invoice.Modifiers != null)
                                                                                    {
                                                                                        foreach (ItemModifier item in invoice.Modifiers)
                                                                                        {
                                                                                            MobileItemModifier itemModifer = dbEntities.MobileItemModifier.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                            if (itemModifer != null)
                                                                                            {

                                                                                                itemModifer.ModifierID = item.ModifierID;
                                                                                                itemModifer.Price = item.Price;
                                                                                                itemModifer.Modifier = item.Modifier;
                                                                                                itemModifer.ItemId = objitemdetails.ItemId;
                                                                                                itemModifer.Quantity = item.Quantity;
                                                                                                itemModifer.InvoiceId = invoiceDetail.Id;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }
                                                                                    // Item discounts update stored rows matched by item
                                                                                    // and discount value. Unmatched discounts are
                                                                                    // skipped.
                                                                                    if (invoice.ItemDiscounts != null)
                                                                                    {
                                                                                        foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                                        {
                                                                                            MobileItemDiscount itemDiscount = dbEntities.MobileItemDiscount.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                            if (itemDiscount != null)
                                                                                            {

                                                                                                itemDiscount.Discount = item.Discount;
                                                                                                itemDiscount.Price = item.Price;
                                                                                                itemDiscount.ItemId = objitemdetails.ItemId;
                                                                                                itemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                itemDiscount.amount = item.Amount;
                                                                                                itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                itemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    // Item taxes update stored rows matched by item and
                                                                                    // TaxId. Unmatched taxes are skipped.
                                                                                    if (invoice.ItemTax != null)
                                                                                    {
                                                                                        foreach (ItemTax item in invoice.ItemTax)
                                                                                        {
                                                                                            MobileItemTaxInvoice itemTax = dbEntities.MobileItemTaxInvoice.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                            if (itemTax != null)
                                                                                            {

                                                                                                itemTax.TaxId = item.TaxId;
                                                                                                itemTax.TaxName = item.TaxName;
                                                                                                itemTax.TaxValue = item.TaxValue;
                                                                                                itemTax.ItemId = objitemdetails.ItemId;
                                                                                                itemTax.IsActive = true;
                                                                                                itemTax.InvoiceId = invoiceDetail.Id;
                                                                                                itemTax.Percentage = item.Percentage;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }
                                                                                    }

                                                                                    // For every split entry, the split row just saved is
                                                                                    // looked up by item id, item name and the current
                                                                                    // SplitID. Request nulls are normalised, and the
                                                                                    // split's own child rows are inserted.
                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        foreach (var splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                        {
                                                                                            MobileItemSplitDetails mobileItemsDetail = dbEntities.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();

                                                                                            // Nulls in the split entry become 0 or an empty
                                                                                            // string, and IsRefunded is reset, so the entry
                                                                                            // returned in the response has no missing values.
                                                                                            if (splitInvoice != null)
                                                                                            {

                                                                                                splitInvoice.ItemID = invoice.ItemId;
                                                                                                splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                                splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                                splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                                splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                                // LeftQuantityAfterRefund on the split entry is the
                                                                                                // item's full quantity, not the split quantity.
                                                                                                splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                                                                                splitInvoice.Amount = splitInvoice.Amount == null ? 0.0 : splitInvoice.Amount;
                                                                                                splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.0 : splitInvoice.FoodAmount;
                                                                                                splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                                                splitInvoice.Discount = splitInvoice.Discount == null ? 0.0 : splitInvoice.Discount;
                                                                                                splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.0 : splitInvoice.ItemODAmount;
                                                                                                splitInvoice.IsRefunded = false;
                                                                                                // Child rows are written only when a split row
                                                                                                // matched all three keys. Each one carries the
                                                                                                // SplitID so the receipt can rebuild that split.
                                                                                                if (mobileItemsDetail != null)
                                                                                                {
                                                                                                    if (splitInvoice.Modifiers != null)
                                                                                                    {

                                                                                                        foreach (ItemModifier det in splitInvoice.Modifiers)
                                                                                                        {
                                                                                                            MobileSplitItemModifier itemModifer = new MobileSplitItemModifier();
                                                                                                            itemModifer.ModifierID = det.ModifierID;
                                                                                                            itemModifer.Price = det.Price;
                                                                                                            itemModifer.Modifier = det.Modifier;
                                                                                                            itemModifer.ItemId = objitemdetails.ItemId;
                                                                                                            itemModifer.Quantity = det.Quantity;
                                                                                                            itemModifer.InvoiceId = invoiceDetail.Id;
                                                                                                            itemModifer.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemModifier.Add(itemModifer);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }
                                                                                                    if (splitInvoice.ItemDiscounts != null)
                                                                                                    {
                                                                                                        foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                                        {
                                                                                                            MobileSplitItemDiscount itemDiscount = new MobileSplitItemDiscount();

                                                                                                            itemDiscount.Discount = item.Discount;
                                                                                                            itemDiscount.Price = item.Price;
                                                                                                            itemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                            itemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                            itemDiscount.Amount = item.Amount;
                                                                                                            itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                            itemDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemDiscount.Add(itemDiscount);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }

                                                                                                    if (splitInvoice.ItemTax != null)
                                                                                                    {
                                                                                                        foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                                        {
                                                                                                            MobileSplitItemTaxInvoice itemTax = new MobileSplitItemTaxInvoice();

                                                                                                            itemTax.TaxID = item.TaxId;
                                                                                                            itemTax.TaxName = item.TaxName;
                                                                                                            itemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                            itemTax.ItemId = objitemdetails.ItemId;
                                                                                                            itemTax.IsActive = true;
                                                                                                            itemTax.InvoiceId = invoiceDetail.Id;
                                                                                                            itemTax.Percentage = item.Percentage;
                                                                                                            itemTax.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemTaxInvoice.Add(itemTax);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }
                                                                                                    // Every split order discount in the request is
                                                                                                    // inserted once for each matched split row, tagged
                                                                                                    // with that split's id and item id.
                                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts != null)
                                                                                                    {
                                                                                                        foreach (SplitOrderDiscount objOrderDiscount in objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts)
                                                                                                        {
                                                                                                            MobileSplitOrderDiscount objMobileOrderDiscount = new MobileSplitOrderDiscount();
                                                                                                            objMobileOrderDiscount.Discount = objOrderDiscount.Discount;
                                                                                                            objMobileOrderDiscount.Price = objOrderDiscount.Price;
                                                                                                            objMobileOrderDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                            objMobileOrderDiscount.amount = objOrderDiscount.Amount;
                                                                                                            objMobileOrderDiscount.dollarOrPercent = objOrderDiscount.DollarOrPercent;
                                                                                                            objMobileOrderDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                                            objMobileOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                            dbEntities.MobileSplitOrderDiscount.Add(objMobileOrderDiscount);
                                                                                                            dbEntities.SaveChanges();
                                                                                                        }
                                                                                                    }

                                                                                                }
                                                                                            }

                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {

                                                                    // Split by item, full payment: the remaining item
                                                                    // rows are updated in the same way, and afterwards
                                                                    // every unpaid active guest is marked paid.
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null)
                                                                    {
                                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null && objAchTransactionInvoiceRequest.InvoiceDetails.Items.Count > 0)
                                                                        {
                                                                            foreach (Items invoice in objAchTransactionInvoiceRequest.InvoiceDetails.Items)
                                                                            {
                                                                                // Stored items for this branch are matched through
                                                                                // invoiceDetail.Id.
                                                                                MobileItemsDetails objitemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                                                if (objitemdetails != null)
                                                                                {
                                                                                    objitemdetails.InvoiceId = invoiceDetail.Id;
                                                                                    objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                    objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;

                                                                                    objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                                    objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                                    objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                    objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                    objitemdetails.Amount = invoice.Amount == null ? 0.0 : invoice.Amount;
                                                                                    objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0.0 : invoice.FoodAmount;
                                                                                    objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0.0 : invoice.ItemTaxAmount;
                                                                                    objitemdetails.IsActive = true;
                                                                                    objitemdetails.CreatedDate = DateTime.Now;
                                                                                    objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                                                    objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0.0 : invoice.ItemODAmount;
                                                                                    objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                                    dbEntities.SaveChanges();
                                                                                    if (objitemdetails.ItemId > 0)
                                                                                    {

                                                                                        if (string.IsNullOrEmpty(itemIds))
                                                                                        {
                                                                                            itemIds = itemIds + objitemdetails.ItemId;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            itemIds = itemIds + ',' + objitemdetails.ItemId;
                                                                                        }
                                                                                    }
                                                                                    ItemIsTotalAmount += (double)objitemdetails.Amount;
                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        var itemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                                        foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                        {
                                                                                            // In this branch split entries are matched to the
                                                                                            // stored item by name rather than by id.
                                                                                            if (splitInvoice.ItemName == itemdetails.ItemName)
                                                                                            {
                                                                                                splitItemDetails.ItemID = itemdetails.ItemId;
                                                                                                splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                                splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                                splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                                splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                                splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                                splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                                splitItemDetails.InvoiceId = itemdetails.InvoiceId;
                                                                                                splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                                splitItemDetails.IsInventoryItem = itemdetails.IsInventoryItem;
                                                                                                splitItemDetails.InventoryID = itemdetails.InventoryID;
                                                                                                splitItemDetails.IsRefunded = false;
                                                                                                splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                                splitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                                dbEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                                dbEntities.SaveChanges();
                                                                                                splitInvoice.ItemID = itemdetails.ItemId;
                                                                                                splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                                                splitInvoice.LeftQuantityAfterSplit = itemdetails.Quantity.HasValue && splitInvoice.Quantity.HasValue ? itemdetails.Quantity.GetValueOrDefault() - splitInvoice.Quantity.GetValueOrDefault() : 0;
                                                                                                splitInvoice.LeftAmountAfterSplit = itemdetails.Amount.HasValue && splitInvoice.Amount.HasValue ? itemdetails.Amount.GetValueOrDefault() - splitInvoice.Amount.GetValueOrDefault() : 0;
                                                                                                splitInvoice.RemainingItemDiscount = itemdetails.Discount.HasValue ? Convert.ToDouble(itemdetails.Discount) - splitInvoice.Discount ?? 0 : 0;
                                                                                                splitInvoice.RemainingItemTaxAmount = itemdetails.ItemTaxAmount.HasValue && splitInvoice.ItemTaxAmount.HasValue ? itemdetails.ItemTaxAmount.GetValueOrDefault() - splitInvoice.ItemTaxAmount.GetValueOrDefault() : 0;
                                                                                                splitInvoice.RemainingItemODAmount = itemdetails.ItemODAmount.HasValue && splitInvoice.ItemODAmount.HasValue ? itemdetails.ItemODAmount.GetValueOrDefault() - splitInvoice.ItemODAmount.GetValueOrDefault() : 0;
                                                                                                // When nothing is left after the split, the item's
                                                                                                // LeftQuantityAfterSplit takes the stored full
                                                                                                // quantity. For example, 2 ordered and 2 paid gives
                                                                                                // a remainder of 0, and 2 is recorded.
                                                                                                invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit == 0 ? itemdetails.Quantity.GetValueOrDefault() : splitInvoice.LeftQuantityAfterSplit;
                                                                                                // The split's paid order-discount and tax amounts
                                                                                                // are copied onto the request item so the receipt
                                                                                                // can show them.
                                                                                                invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                                invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                                if (splitInvoice.SplitID > 0)
                                                                                                {

                                                                                                    if (string.IsNullOrEmpty(SplitItemIds))
                                                                                                    {
                                                                                                        SplitItemIds = SplitItemIds + splitInvoice.SplitID;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        SplitItemIds = SplitItemIds + ',' + splitInvoice.SplitID;
                                                                                                    }
                                                                                                }
                                                                                                break;
                                                                                            }
                                                                                        }

                                                                                    }

                                                                                    if (invoice.Modifiers != null)
                                                                                    {
                                                                                        foreach (ItemModifier item in invoice.Modifiers)
                                                                                        {
                                                                                            MobileItemModifier itemModifer = dbEntities.MobileItemModifier.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                            if (itemModifer != null)
                                                                                            {

                                                                                                itemModifer.ModifierID = item.ModifierID;
                                                                                                itemModifer.Price = item.Price;
                                                                                                itemModifer.Modifier = item.Modifier;
                                                                                                itemModifer.ItemId = objitemdetails.ItemId;
                                                                                                itemModifer.Quantity = item.Quantity;
                                                                                                itemModifer.InvoiceId = invoiceDetail.Id;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }
                                                                                    if (invoice.ItemDiscounts != null)
                                                                                    {
                                                                                        foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                                        {
                                                                                            MobileItemDiscount itemDiscount = dbEntities.MobileItemDiscount.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                            if (itemDiscount != null)
                                                                                            {

                                                                                                itemDiscount.Discount = item.Discount;
                                                                                                itemDiscount.Price = item.Price;
                                                                                                itemDiscount.ItemId = objitemdetails.ItemId;
                                                                                                itemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                itemDiscount.amount = item.Amount;
                                                                                                itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                itemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }

                                                                                    if (invoice.ItemTax != null)
                                                                                    {
                                                                                        foreach (ItemTax item in invoice.ItemTax)
                                                                                        {
                                                                                            MobileItemTaxInvoice itemTax = dbEntities.MobileItemTaxInvoice.Where(x => x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                            if (itemTax != null)
                                                                                            {

                                                                                                itemTax.TaxId = item.TaxId;
                                                                                                itemTax.TaxName = item.TaxName;
                                                                                                itemTax.TaxValue = item.TaxValue;
                                                                                                itemTax.ItemId = objitemdetails.ItemId;
                                                                                                itemTax.IsActive = true;
                                                                                                itemTax.InvoiceId = invoiceDetail.Id;
                                                                                                itemTax.Percentage = item.Percentage;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }
                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        foreach (var splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                        {
                                                                                            MobileItemSplitDetails mobileItemsDetail = dbEntities.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();

                                                                                            if (splitInvoice != null)
                                                                                            {

                                                                                                splitInvoice.ItemID = invoice.ItemId;
                                                                                                splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                                splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                                splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                                splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                                splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                                                                                splitInvoice.Amount = splitInvoice.Amount == null ? 0.0 : splitInvoice.Amount;
                                                                                                splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.0 : splitInvoice.FoodAmount;
                                                                                                splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                                                splitInvoice.Discount = splitInvoice.Discount == null ? 0.0 : splitInvoice.Discount;
                                                                                                splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.0 : splitInvoice.ItemODAmount;
                                                                                                splitInvoice.IsRefunded = false;
                                                                                                if (mobileItemsDetail != null)
                                                                                                {
                                                                                                    if (splitInvoice.Modifiers != null)
                                                                                                    {

                                                                                                        foreach (ItemModifier det in splitInvoice.Modifiers)
                                                                                                        {
                                                                                                            MobileSplitItemModifier itemModifer = new MobileSplitItemModifier();
                                                                                                            itemModifer.ModifierID = det.ModifierID;
                                                                                                            itemModifer.Price = det.Price;
                                                                                                            itemModifer.Modifier = det.Modifier;
                                                                                                            itemModifer.ItemId = objitemdetails.ItemId;
                                                                                                            itemModifer.Quantity = det.Quantity;
                                                                                                            itemModifer.InvoiceId = invoiceDetail.Id;
                                                                                                            itemModifer.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemModifier.Add(itemModifer);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }
                                                                                                    if (splitInvoice.ItemDiscounts != null)
                                                                                                    {
                                                                                                        foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                                        {
                                                                                                            MobileSplitItemDiscount itemDiscount = new MobileSplitItemDiscount();

                                                                                                            itemDiscount.Discount = item.Discount;
                                                                                                            itemDiscount.Price = item.Price;
                                                                                                            itemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                            itemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                            itemDiscount.Amount = item.Amount;
                                                                                                            itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                            itemDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemDiscount.Add(itemDiscount);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }

                                                                                                    if (splitInvoice.ItemTax != null)
                                                                                                    {
                                                                                                        foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                                        {
                                                                                                            MobileSplitItemTaxInvoice itemTax = new MobileSplitItemTaxInvoice();

                                                                                                            itemTax.TaxID = item.TaxId;
                                                                                                            itemTax.TaxName = item.TaxName;
                                                                                                            itemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                            itemTax.ItemId = objitemdetails.ItemId;
                                                                                                            itemTax.IsActive = true;
                                                                                                            itemTax.InvoiceId = invoiceDetail.Id;
                                                                                                            itemTax.Percentage = item.Percentage;
                                                                                                            itemTax.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemTaxInvoice.Add(itemTax);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }

                                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts != null)
                                                                                                    {
                                                                                                        foreach (SplitOrderDiscount objOrderDiscount in objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts)
                                                                                                        {
                                                                                                            MobileSplitOrderDiscount objMobileOrderDiscount = new MobileSplitOrderDiscount();
                                                                                                            objMobileOrderDiscount.Discount = objOrderDiscount.Discount;
                                                                                                            objMobileOrderDiscount.Price = objOrderDiscount.Price;
                                                                                                            objMobileOrderDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                            objMobileOrderDiscount.amount = objOrderDiscount.Amount;
                                                                                                            objMobileOrderDiscount.dollarOrPercent = objOrderDiscount.DollarOrPercent;
                                                                                                            objMobileOrderDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                                            objMobileOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                            dbEntities.MobileSplitOrderDiscount.Add(objMobileOrderDiscount);
                                                                                                            dbEntities.SaveChanges();
                                                                                                        }
                                                                                                    }

                                                                                                }
                                                                                            }

                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // After the full item payment, every flagged,
                                                                    // unreleased, unpaid guest at the table is marked
                                                                    // paid.
                                                                    var guestdetails = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                                                    if (guestdetails != null)
                                                                    {
                                                                        foreach (GuestDetails cc in guestdetails)
                                                                        {
                                                                            cc.IsPaid = true;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                        // As in the split-by-amount case, the table becomes
                                                                        // fully paid only when Cnt equals n1.
                                                                        if (Cnt == n1)
                                                                        {
                                                                            chkTable.IsFullPaid = true;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            //Split By Guest 
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest == true)
                                                            {
                                                                // Split by guest in the pay-for-item flow: partial
                                                                // and full payments both mark the guests that the
                                                                // request flags as paid. Neither one sets the
                                                                // table's fully-paid flag.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails != null)
                                                                {
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                                    {
                                                                        foreach (GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                var guest = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (guest != null)
                                                                                {
                                                                                    guest.IsPaid = true;
                                                                                    dbEntities.SaveChanges();
                                                                                }

                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        foreach (GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                var guest = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (guest != null)
                                                                                {
                                                                                    guest.IsPaid = true;
                                                                                    dbEntities.SaveChanges();
                                                                                }

                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The table was not found or is deleted. The
                                                        // authorization has already run, and the return
                                                        // happens before Commit.
                                                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                                                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        return response;
                                                    }
                                                }
                                                else
                                                {
                                                    // Regular table payment, not pay-for-item: the same
                                                    // table checks apply, but full payments mark the
                                                    // table fully paid without comparing guest counts.
                                                    TableDetails chkTable = dbEntities.TableDetails.Where(x => x.Id == objAchTransactionInvoiceRequest.InvoiceDetails.TableId && x.IsDeleted == false).FirstOrDefault();

                                                    if (chkTable != null)
                                                    {

                                                        if (chkTable.IsFullPaid == true)
                                                        {
                                                            response.Message = GenericHandler.GetResourceValue("PaymentCompleted", language);
                                                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                            return response;
                                                        }
                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest == false)
                                                        {
                                                            //Split By Amount
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByItem == false)
                                                            {
                                                                // Split by amount on a regular table: a partial
                                                                // payment marks only the guests that the request
                                                                // flags as paid.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                                {
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails != null)
                                                                    {
                                                                        foreach (GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                var guest = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (guest != null)
                                                                                {
                                                                                    guest.IsPaid = true;
                                                                                    dbEntities.SaveChanges();
                                                                                }

                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A full payment marks every flagged, unreleased,
                                                                    // unpaid guest paid and then the table fully paid.
                                                                    // The table flag is set whenever this step is
                                                                    // reached.
                                                                    var guestdetails = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                                                    if (guestdetails != null)
                                                                    {
                                                                        foreach (GuestDetails cc in guestdetails)
                                                                        {
                                                                            cc.IsPaid = true;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                        chkTable.IsFullPaid = true;
                                                                        dbEntities.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                            //Split By Item

                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByItem == true)
                                                            {
                                                                // Split by item, partial, on a regular table: this
                                                                // loop walks the request's SplitItems. Each split
                                                                // entry names the stored item row it updates,
                                                                // matched by invoice id and item id.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                                {
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null)
                                                                    {
                                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null && objAchTransactionInvoiceRequest.InvoiceDetails.Items.Count > 0)
                                                                        {
                                                                            foreach (SplitItems invoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                            {
                                                                                MobileItemsDetails objitemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                                                if (objitemdetails != null)
                                                                                {
                                                                                    objitemdetails.InvoiceId = invoiceDetails.Id;
                                                                                    objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                    objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                                                    objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                                    objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                                    objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                    objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                    objitemdetails.Amount = invoice.Amount == null ? 0.0 : invoice.Amount;
                                                                                    objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0.0 : invoice.FoodAmount;
                                                                                    objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0.0 : invoice.ItemTaxAmount;
                                                                                    objitemdetails.IsActive = true;
                                                                                    objitemdetails.CreatedDate = DateTime.Now;

                                                                                    objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                                                    objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0.0 : invoice.ItemODAmount;
                                                                                    objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        objitemdetails.IsSplitItemPayment = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        objitemdetails.IsSplitItemPayment = false;
                                                                                    }
                                                                                    dbEntities.SaveChanges();
                                                                                    if (objitemdetails.ItemId > 0)
                                                                                    {

                                                                                        if (string.IsNullOrEmpty(itemIds))
                                                                                        {
                                                                                            itemIds = itemIds + objitemdetails.ItemId;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            itemIds = itemIds + ',' + objitemdetails.ItemId;
                                                                                        }
                                                                                    }
                                                                                    ItemIsTotalAmount += (double)objitemdetails.Amount;
                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        var itemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                                        foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                        {
                                                                                            // The split row is recorded for the first split
                                                                                            // entry whose name equals the stored item's name.
                                                                                            if (splitInvoice.ItemName == itemdetails.ItemName)
                                                                                            {
                                                                                                splitItemDetails.ItemID = itemdetails.ItemId;
                                                                                                splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                                splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                                splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                                splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                                splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                                splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                                splitItemDetails.InvoiceId = itemdetails.InvoiceId;
                                                                                                splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                                splitItemDetails.IsInventoryItem = itemdetails.IsInventoryItem;
                                                                                                splitItemDetails.InventoryID = itemdetails.InventoryID;
                                                                                                splitItemDetails.IsRefunded = false;
                                                                                                splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                                splitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                                dbEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                                dbEntities.SaveChanges();
                                                                                                splitInvoice.ItemID = itemdetails.ItemId;
                                                                                                splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                                                splitInvoice.LeftQuantityAfterSplit = itemdetails.Quantity.HasValue && splitInvoice.Quantity.HasValue ? itemdetails.Quantity.GetValueOrDefault() - splitInvoice.Quantity.GetValueOrDefault() : 0;
                                                                                                splitInvoice.LeftAmountAfterSplit = itemdetails.Amount.HasValue && splitInvoice.Amount.HasValue ? itemdetails.Amount.GetValueOrDefault() - splitInvoice.Amount.GetValueOrDefault() : 0;
                                                                                                splitInvoice.RemainingItemDiscount = itemdetails.Discount.HasValue ? Convert.ToDouble(itemdetails.Discount) - splitInvoice.Discount ?? 0 : 0;
                                                                                                splitInvoice.RemainingItemTaxAmount = itemdetails.ItemTaxAmount.HasValue && splitInvoice.ItemTaxAmount.HasValue ? itemdetails.ItemTaxAmount.GetValueOrDefault() - splitInvoice.ItemTaxAmount.GetValueOrDefault() : 0;
                                                                                                splitInvoice.RemainingItemODAmount = itemdetails.ItemODAmount.HasValue && splitInvoice.ItemODAmount.HasValue ? itemdetails.ItemODAmount.GetValueOrDefault() - splitInvoice.ItemODAmount.GetValueOrDefault() : 0;
                                                                                                invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit == 0 ? (itemdetails.Quantity - splitInvoice.Quantity).GetValueOrDefault() : splitInvoice.LeftQuantityAfterSplit;
                                                                                                // Each recorded split's paid amount, with null
                                                                                                // counted as 0, is added to PaidSubtotalAmount. That
                                                                                                // total later yields PaidItemAmount and
                                                                                                // RemainingSplitItemAmount.
                                                                                                ResposeData_Invoice.PaidSubtotalAmount = ResposeData_Invoice.PaidSubtotalAmount + (splitItemDetails.PaidAmount ?? 0.0);
                                                                                                if (splitInvoice.SplitID > 0)
                                                                                                {

                                                                                                    if (string.IsNullOrEmpty(SplitItemIds))
                                                                                                    {
                                                                                                        SplitItemIds = SplitItemIds + splitInvoice.SplitID;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        SplitItemIds = SplitItemIds + ',' + splitInvoice.SplitID;
                                                                                                    }
                                                                                                }
                                                                                                break;
                                                                                            }
                                                                                        }

                                                                                    }
                                                                                    if (invoice.Modifiers != null)
                                                                                    {
                                                                                        foreach (ItemModifier item in invoice.Modifiers)
                                                                                        {
                                                                                            MobileItemModifier itemModifer = dbEntities.MobileItemModifier.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                            if (itemModifer != null)
                                                                                            {

                                                                                                itemModifer.ModifierID = item.ModifierID;
                                                                                                itemModifer.Price = item.Price;
                                                                                                itemModifer.Modifier = item.Modifier;
                                                                                                itemModifer.ItemId = objitemdetails.ItemId;
                                                                                                itemModifer.Quantity = item.Quantity;
                                                                                                itemModifer.InvoiceId = invoiceDetails.Id;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }
                                                                                    if (invoice.ItemDiscounts != null)
                                                                                    {
                                                                                        foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                                        {
                                                                                            MobileItemDiscount itemDiscount = dbEntities.MobileItemDiscount.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                            if (itemDiscount != null)
                                                                                            {

                                                                                                itemDiscount.Discount = item.Discount;
                                                                                                itemDiscount.Price = item.Price;
                                                                                                itemDiscount.ItemId = objitemdetails.ItemId;
                                                                                                itemDiscount.InvoiceId = invoiceDetails.Id;
                                                                                                itemDiscount.amount = item.Amount;
                                                                                                itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                itemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }

                                                                                    if (invoice.ItemTax != null)
                                                                                    {
                                                                                        foreach (ItemTax item in invoice.ItemTax)
                                                                                        {
                                                                                            MobileItemTaxInvoice itemTax = dbEntities.MobileItemTaxInvoice.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                            if (itemTax != null)
                                                                                            {

                                                                                                itemTax.TaxId = item.TaxId;
                                                                                                itemTax.TaxName = item.TaxName;
                                                                                                itemTax.TaxValue = item.TaxValue;
                                                                                                itemTax.ItemId = objitemdetails.ItemId;
                                                                                                itemTax.IsActive = true;
                                                                                                itemTax.InvoiceId = invoiceDetails.Id;
                                                                                                itemTax.Percentage = item.Percentage;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }

                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        foreach (var splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                        {
                                                                                            MobileItemSplitDetails mobileItemsDetail = dbEntities.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();

                                                                                            if (splitInvoice != null)
                                                                                            {

                                                                                                // Split entries here take their item id from the
                                                                                                // SplitItems loop variable's ItemID property.
                                                                                                splitInvoice.ItemID = invoice.ItemID;
                                                                                                splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                                splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                                splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                                splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                                splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                                                                                splitInvoice.Amount = splitInvoice.Amount == null ? 0.0 : splitInvoice.Amount;
                                                                                                splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.0 : splitInvoice.FoodAmount;
                                                                                                splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                                                splitInvoice.Discount = splitInvoice.Discount == null ? 0.0 : splitInvoice.Discount;
                                                                                                splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.0 : splitInvoice.ItemODAmount;
                                                                                                splitInvoice.IsRefunded = false;
                                                                                                if (mobileItemsDetail != null)
                                                                                                {
                                                                                                    if (splitInvoice.Modifiers != null)
                                                                                                    {

                                                                                                        foreach (ItemModifier det in splitInvoice.Modifiers)
                                                                                                        {
                                                                                                            MobileSplitItemModifier itemModifer = new MobileSplitItemModifier();
                                                                                                            itemModifer.ModifierID = det.ModifierID;
                                                                                                            itemModifer.Price = det.Price;
                                                                                                            itemModifer.Modifier = det.Modifier;
                                                                                                            itemModifer.ItemId = objitemdetails.ItemId;
                                                                                                            itemModifer.Quantity = det.Quantity;
                                                                                                            itemModifer.InvoiceId = invoiceDetails.Id;
                                                                                                            itemModifer.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemModifier.Add(itemModifer);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }
                                                                                                    if (splitInvoice.ItemDiscounts != null)
                                                                                                    {
                                                                                                        foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                                        {
                                                                                                            MobileSplitItemDiscount itemDiscount = new MobileSplitItemDiscount();

                                                                                                            itemDiscount.Discount = item.Discount;
                                                                                                            itemDiscount.Price = item.Price;
                                                                                                            itemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                            itemDiscount.InvoiceId = invoiceDetails.Id;
                                                                                                            itemDiscount.Amount = item.Amount;
                                                                                                            itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                            itemDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemDiscount.Add(itemDiscount);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }

                                                                                                    if (splitInvoice.ItemTax != null)
                                                                                                    {
                                                                                                        foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                                        {
                                                                                                            MobileSplitItemTaxInvoice itemTax = new MobileSplitItemTaxInvoice();

                                                                                                            itemTax.TaxID = item.TaxId;
                                                                                                            itemTax.TaxName = item.TaxName;
                                                                                                            itemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                            itemTax.ItemId = objitemdetails.ItemId;
                                                                                                            itemTax.IsActive = true;
                                                                                                            itemTax.InvoiceId = invoiceDetails.Id;
                                                                                                            itemTax.Percentage = item.Percentage;
                                                                                                            itemTax.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemTaxInvoice.Add(itemTax);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }

                                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts != null)
                                                                                                    {
                                                                                                        foreach (SplitOrderDiscount objOrderDiscount in objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts)
                                                                                                        {
                                                                                                            MobileSplitOrderDiscount objMobileOrderDiscount = new MobileSplitOrderDiscount();
                                                                                                            objMobileOrderDiscount.Discount = objOrderDiscount.Discount;
                                                                                                            objMobileOrderDiscount.Price = objOrderDiscount.Price;
                                                                                                            objMobileOrderDiscount.InvoiceId = invoiceDetails.Id;
                                                                                                            objMobileOrderDiscount.amount = objOrderDiscount.Amount;
                                                                                                            objMobileOrderDiscount.dollarOrPercent = objOrderDiscount.DollarOrPercent;
                                                                                                            objMobileOrderDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                                            objMobileOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                            dbEntities.MobileSplitOrderDiscount.Add(objMobileOrderDiscount);
                                                                                                            dbEntities.SaveChanges();
                                                                                                        }
                                                                                                    }

                                                                                                }
                                                                                            }

                                                                                        }
                                                                                    }

                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {

                                                                    // Split by item, full payment, on a regular table:
                                                                    // each request item updates its stored row, and its
                                                                    // split entries are recorded.
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null)
                                                                    {
                                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null && objAchTransactionInvoiceRequest.InvoiceDetails.Items.Count > 0)
                                                                        {
                                                                            foreach (Items invoice in objAchTransactionInvoiceRequest.InvoiceDetails.Items)
                                                                            {
                                                                                MobileItemsDetails objitemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                                                if (objitemdetails != null)
                                                                                {
                                                                                    objitemdetails.InvoiceId = invoiceDetails.Id;
                                                                                    objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                    objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                                                    objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                                    objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                                    objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                    objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                    objitemdetails.Amount = invoice.Amount == null ? 0.0 : invoice.Amount;
                                                                                    objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0.0 : invoice.FoodAmount;
                                                                                    objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0.0 : invoice.ItemTaxAmount;
                                                                                    objitemdetails.IsActive = true;
                                                                                    objitemdetails.CreatedDate = DateTime.Now;
                                                                                    objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                                                    objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0.0 : invoice.ItemODAmount;
                                                                                    objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                                    dbEntities.SaveChanges();
                                                                                    if (objitemdetails.ItemId > 0)
                                                                                    {

                                                                                        if (string.IsNullOrEmpty(itemIds))
                                                                                        {
                                                                                            itemIds = itemIds + objitemdetails.ItemId;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            itemIds = itemIds + ',' + objitemdetails.ItemId;
                                                                                        }
                                                                                    }
                                                                                    ItemIsTotalAmount += (double)objitemdetails.Amount;
                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        var itemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                                        foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                        {
                                                                                            if (splitInvoice.ItemName == itemdetails.ItemName)
                                                                                            {
                                                                                                splitItemDetails.ItemID = itemdetails.ItemId;
                                                                                                splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                                splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                                splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                                splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                                splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                                splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                                splitItemDetails.InvoiceId = itemdetails.InvoiceId;
                                                                                                splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                                splitItemDetails.IsInventoryItem = itemdetails.IsInventoryItem;
                                                                                                splitItemDetails.InventoryID = itemdetails.InventoryID;
                                                                                                splitItemDetails.IsRefunded = false;
                                                                                                splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                                splitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                                dbEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                                dbEntities.SaveChanges();
                                                                                                splitInvoice.ItemID = itemdetails.ItemId;
                                                                                                splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                                                splitInvoice.LeftQuantityAfterSplit = itemdetails.Quantity.HasValue && splitInvoice.Quantity.HasValue ? itemdetails.Quantity.GetValueOrDefault() - splitInvoice.Quantity.GetValueOrDefault() : 0;
                                                                                                splitInvoice.LeftAmountAfterSplit = itemdetails.Amount.HasValue && splitInvoice.Amount.HasValue ? itemdetails.Amount.GetValueOrDefault() - splitInvoice.Amount.GetValueOrDefault() : 0;
                                                                                                splitInvoice.RemainingItemDiscount = itemdetails.Discount.HasValue ? Convert.ToDouble(itemdetails.Discount) - splitInvoice.Discount ?? 0 : 0;
                                                                                                splitInvoice.RemainingItemTaxAmount = itemdetails.ItemTaxAmount.HasValue && splitInvoice.ItemTaxAmount.HasValue ? itemdetails.ItemTaxAmount.GetValueOrDefault() - splitInvoice.ItemTaxAmount.GetValueOrDefault() : 0;
                                                                                                splitInvoice.RemainingItemODAmount = itemdetails.ItemODAmount.HasValue && splitInvoice.ItemODAmount.HasValue ? itemdetails.ItemODAmount.GetValueOrDefault() - splitInvoice.ItemODAmount.GetValueOrDefault() : 0;
                                                                                                // The remaining quantity falls back to the full
                                                                                                // stored quantity when the split consumed
                                                                                                // everything, and the paid order-discount and tax
                                                                                                // amounts are copied onto the item.
                                                                                                invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit == 0 ? itemdetails.Quantity.GetValueOrDefault() : splitInvoice.LeftQuantityAfterSplit;
                                                                                                invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                                invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                                // Recorded split payments add to PaidSubtotalAmount
                                                                                                // here as well.
                                                                                                ResposeData_Invoice.PaidSubtotalAmount = ResposeData_Invoice.PaidSubtotalAmount + (splitItemDetails.PaidAmount ?? 0.0);
                                                                                                if (splitInvoice.SplitID > 0)
                                                                                                {

                                                                                                    if (string.IsNullOrEmpty(SplitItemIds))
                                                                                                    {
                                                                                                        SplitItemIds = SplitItemIds + splitInvoice.SplitID;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        SplitItemIds = SplitItemIds + ',' + splitInvoice.SplitID;
                                                                                                    }
                                                                                                }
                                                                                                break;
                                                                                            }
                                                                                        }

                                                                                    }

                                                                                    if (invoice.Modifiers != null)
                                                                                    {
                                                                                        foreach (ItemModifier item in invoice.Modifiers)
                                                                                        {
                                                                                            MobileItemModifier itemModifer = dbEntities.MobileItemModifier.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                            if (itemModifer != null)
                                                                                            {

                                                                                                itemModifer.ModifierID = item.ModifierID;
                                                                                                itemModifer.Price = item.Price;
                                                                                                itemModifer.Modifier = item.Modifier;
                                                                                                itemModifer.ItemId = objitemdetails.ItemId;
                                                                                                itemModifer.Quantity = item.Quantity;
                                                                                                itemModifer.InvoiceId = invoiceDetails.Id;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }
                                                                                    if (invoice.ItemDiscounts != null)
                                                                                    {
                                                                                        foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                                        {
                                                                                            MobileItemDiscount itemDiscount = dbEntities.MobileItemDiscount.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                            if (itemDiscount != null)
                                                                                            {

                                                                                                itemDiscount.Discount = item.Discount;
                                                                                                itemDiscount.Price = item.Price;
                                                                                                itemDiscount.ItemId = objitemdetails.ItemId;
                                                                                                itemDiscount.InvoiceId = invoiceDetails.Id;
                                                                                                itemDiscount.amount = item.Amount;
                                                                                                itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                itemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }

                                                                                    if (invoice.ItemTax != null)
                                                                                    {
                                                                                        foreach (ItemTax item in invoice.ItemTax)
                                                                                        {
                                                                                            MobileItemTaxInvoice itemTax = dbEntities.MobileItemTaxInvoice.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                            if (itemTax != null)
                                                                                            {

                                                                                                itemTax.TaxId = item.TaxId;
                                                                                                itemTax.TaxName = item.TaxName;
                                                                                                itemTax.TaxValue = item.TaxValue;
                                                                                                itemTax.ItemId = objitemdetails.ItemId;
                                                                                                itemTax.IsActive = true;
                                                                                                itemTax.InvoiceId = invoiceDetails.Id;
                                                                                                itemTax.Percentage = item.Percentage;
                                                                                                dbEntities.SaveChanges();

                                                                                            }
                                                                                        }

                                                                                    }

                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                                                    {
                                                                                        foreach (var splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                                                        {
                                                                                            MobileItemSplitDetails mobileItemsDetail = dbEntities.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();

                                                                                            if (splitInvoice != null)
                                                                                            {

                                                                                                splitInvoice.ItemID = invoice.ItemId;
                                                                                                splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                                splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                                splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                                splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                                splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                                                                                splitInvoice.Amount = splitInvoice.Amount == null ? 0.0 : splitInvoice.Amount;
                                                                                                splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.0 : splitInvoice.FoodAmount;
                                                                                                splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                                                splitInvoice.Discount = splitInvoice.Discount == null ? 0.0 : splitInvoice.Discount;
                                                                                                splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.0 : splitInvoice.ItemODAmount;
                                                                                                splitInvoice.IsRefunded = false;
                                                                                                if (mobileItemsDetail != null)
                                                                                                {
                                                                                                    if (splitInvoice.Modifiers != null)
                                                                                                    {

                                                                                                        foreach (ItemModifier det in splitInvoice.Modifiers)
                                                                                                        {
                                                                                                            MobileSplitItemModifier itemModifer = new MobileSplitItemModifier();
                                                                                                            itemModifer.ModifierID = det.ModifierID;
                                                                                                            itemModifer.Price = det.Price;
                                                                                                            itemModifer.Modifier = det.Modifier;
                                                                                                            itemModifer.ItemId = objitemdetails.ItemId;
                                                                                                            itemModifer.Quantity = det.Quantity;
                                                                                                            itemModifer.InvoiceId = invoiceDetails.Id;
                                                                                                            itemModifer.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemModifier.Add(itemModifer);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }
                                                                                                    if (splitInvoice.ItemDiscounts != null)
                                                                                                    {
                                                                                                        foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                                        {
                                                                                                            MobileSplitItemDiscount itemDiscount = new MobileSplitItemDiscount();

                                                                                                            itemDiscount.Discount = item.Discount;
                                                                                                            itemDiscount.Price = item.Price;
                                                                                                            itemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                            itemDiscount.InvoiceId = invoiceDetails.Id;
                                                                                                            itemDiscount.Amount = item.Amount;
                                                                                                            itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                            itemDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemDiscount.Add(itemDiscount);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }

                                                                                                    if (splitInvoice.ItemTax != null)
                                                                                                    {
                                                                                                        foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                                        {
                                                                                                            MobileSplitItemTaxInvoice itemTax = new MobileSplitItemTaxInvoice();

                                                                                                            itemTax.TaxID = item.TaxId;
                                                                                                            itemTax.TaxName = item.TaxName;
                                                                                                            itemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                            itemTax.ItemId = objitemdetails.ItemId;
                                                                                                            itemTax.IsActive = true;
                                                                                                            itemTax.InvoiceId = invoiceDetails.Id;
                                                                                                            itemTax.Percentage = item.Percentage;
                                                                                                            itemTax.SplitID = mobileItemsDetail.SplitID;
                                                                                                            dbEntities.MobileSplitItemTaxInvoice.Add(itemTax);
                                                                                                            dbEntities.SaveChanges();

                                                                                                        }
                                                                                                    }

                                                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts != null)
                                                                                                    {
                                                                                                        foreach (SplitOrderDiscount objOrderDiscount in objAchTransactionInvoiceRequest.InvoiceDetails.SplitOrderDiscounts)
                                                                                                        {
                                                                                                            MobileSplitOrderDiscount objMobileOrderDiscount = new MobileSplitOrderDiscount();
                                                                                                            objMobileOrderDiscount.Discount = objOrderDiscount.Discount;
                                                                                                            objMobileOrderDiscount.Price = objOrderDiscount.Price;
                                                                                                            objMobileOrderDiscount.InvoiceId = invoiceDetails.Id;
                                                                                                            objMobileOrderDiscount.amount = objOrderDiscount.Amount;
                                                                                                            objMobileOrderDiscount.dollarOrPercent = objOrderDiscount.DollarOrPercent;
                                                                                                            objMobileOrderDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                                            objMobileOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                            dbEntities.MobileSplitOrderDiscount.Add(objMobileOrderDiscount);
                                                                                                            dbEntities.SaveChanges();
                                                                                                        }
                                                                                                    }

                                                                                                }
                                                                                            }

                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // Closing a full split-by-item payment: every
                                                                    // remaining active guest becomes paid, and the table
                                                                    // is marked fully paid whenever this step is
                                                                    // reached.
                                                                    var guestdetails = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                                                    if (guestdetails != null)
                                                                    {
                                                                        foreach (GuestDetails cc in guestdetails)
                                                                        {
                                                                            cc.IsPaid = true;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                        chkTable.IsFullPaid = true;
                                                                        dbEntities.SaveChanges();
                                                                    }

                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            //Split By Guest 
                                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest == true)
                                                            {
                                                                // Split by guest on a regular table: guests that the
                                                                // request flags as paid are marked paid; a full
                                                                // payment also marks the table fully paid.
                                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails != null)
                                                                {
                                                                    if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                                                    {
                                                                        foreach (GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                var guest = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (guest != null)
                                                                                {
                                                                                    guest.IsPaid = true;
                                                                                    dbEntities.SaveChanges();
                                                                                }

                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        foreach (GuestData objGuestData in objAchTransactionInvoiceRequest.InvoiceDetails.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                var guest = dbEntities.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (guest != null)
                                                                                {
                                                                                    guest.IsPaid = true;
                                                                                    dbEntities.SaveChanges();
                                                                                }

                                                                            }
                                                                        }
                                                                        // Only the full split-by-guest payment marks the
                                                                        // table fully paid here.
                                                                        chkTable.IsFullPaid = true;
                                                                        dbEntities.SaveChanges();
                                                                    }

                                                                }
                                                            }

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Same RecordNotFound exit as in the pay-for-item
                                                        // flow, reached after the authorization succeeded.
                                                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                                                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        return response;
                                                    }
                                                }


                                            }
                                            else
                                            {
                                                // Counter order: each request item is inserted as a
                                                // new item row on the invoice, together with its
                                                // modifiers, discounts, taxes and split records, and
                                                // stock is taken out of inventory.
                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.Items != null)
                                                {
                                                    foreach (Items invoice in objAchTransactionInvoiceRequest.InvoiceDetails.Items)
                                                    {
                                                        itemDetails.InvoiceId = invoiceDetails.Id;
                                                        itemDetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                        itemDetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                        itemDetails.IsInventoryItem = invoice.IsInventoryItem;
                                                        // The inventory id stored on the row is the request
                                                        // item's ItemId.
                                                        itemDetails.InventoryID = invoice.ItemId;
                                                        itemDetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                        itemDetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                        itemDetails.Amount = invoice.Amount == null ? 0.0 : invoice.Amount;
                                                        itemDetails.FoodAmount = invoice.FoodAmount == null ? 0.0 : invoice.FoodAmount;
                                                        itemDetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0.0 : invoice.ItemTaxAmount;
                                                        itemDetails.IsActive = true;
                                                        itemDetails.CreatedDate = DateTime.UtcNow;
                                                        itemDetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                        itemDetails.ItemODAmount = invoice.ItemODAmount == null ? 0.0 : invoice.ItemODAmount;
                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null && objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems.Count > 0)
                                                        {
                                                            itemDetails.IsSplitItemPayment = true;
                                                        }
                                                        else
                                                        {
                                                            itemDetails.IsSplitItemPayment = false;
                                                        }
                                                        // Saving assigns the new row's ItemId, which the
                                                        // modifier, discount, tax and split rows below refer
                                                        // to.
                                                        dbEntities.MobileItemsDetails.Add(itemDetails);
                                                        dbEntities.SaveChanges();
                                                        // Inventory items with a positive InventoryID whose
                                                        // name is not "gift card" have their quantity taken
                                                        // from stock, and the reorder level is checked for
                                                        // the parent account.
                                                        if (itemDetails.IsInventoryItem && itemDetails.InventoryID > 0 && itemDetails.ItemName.ToLower() != "gift card")
                                                        {
                                                            blQuantitymanage.MinusInventoryItemStock((int)itemDetails.InventoryID, (int)itemDetails.Quantity, itemDetails.ItemId, "MobileItemsDetails", dbEntities);
                                                            this.objDLDetails.ChkInventoryReorderQuantityLevel((int)itemDetails.InventoryID, ParentUserId, dbEntities);
                                                        }

                                                        if (itemDetails.ItemId > 0)
                                                        {

                                                            if (string.IsNullOrEmpty(itemIds))
                                                            {
                                                                itemIds = itemIds + itemDetails.ItemId;
                                                            }
                                                            else
                                                            {
                                                                itemIds = itemIds + ',' + itemDetails.ItemId;
                                                            }
                                                        }

                                                        ItemIsTotalAmount += (double)itemDetails.Amount;
                                                        // Any non-null split list is processed, even when
                                                        // empty; the first entry whose name matches the new
                                                        // item is recorded as a split row.
                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null)
                                                        {
                                                            var itemdetails = dbEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetails.Id && x.ItemId == itemDetails.ItemId).FirstOrDefault();
                                                            foreach (SplitItems splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                            {
                                                                if (splitInvoice.ItemName == itemDetails.ItemName)
                                                                {
                                                                    splitItemDetails.ItemID = itemdetails.ItemId;
                                                                    splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                    splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                    splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                    splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                    splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                    splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                    splitItemDetails.InvoiceId = itemdetails.InvoiceId;
                                                                    splitItemDetails.Category = splitInvoice.Category;
                                                                    splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                    splitItemDetails.InventoryID = itemdetails.InventoryID;
                                                                    splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                    splitItemDetails.IsRefunded = false;
                                                                    splitItemDetails.IsInventoryItem = itemdetails.IsInventoryItem;
                                                                    // Invoice-level paid order-discount and tax amounts
                                                                    // are stored on the split row. These are the values
                                                                    // the receipt step sums per payment.
                                                                    splitItemDetails.PaidODAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidODAmount;
                                                                    splitItemDetails.PaidTaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidTaxAmount;
                                                                    dbEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                                                    dbEntities.SaveChanges();
                                                                    splitInvoice.ItemID = itemdetails.ItemId;
                                                                    splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                    splitInvoice.LeftQuantityAfterSplit = itemdetails.Quantity.HasValue && splitInvoice.Quantity.HasValue ? itemdetails.Quantity.GetValueOrDefault() - splitInvoice.Quantity.GetValueOrDefault() : 0;
                                                                    splitInvoice.LeftAmountAfterSplit = itemdetails.Amount.HasValue && splitInvoice.Amount.HasValue ? itemdetails.Amount.GetValueOrDefault() - splitInvoice.Amount.GetValueOrDefault() : 0;
                                                                    splitInvoice.RemainingItemDiscount = itemdetails.Discount.HasValue ? Convert.ToDouble(itemdetails.Discount) - splitInvoice.Discount ?? 0 : 0;
                                                                    splitInvoice.RemainingItemTaxAmount = itemdetails.ItemTaxAmount.HasValue && splitInvoice.ItemTaxAmount.HasValue ? itemdetails.ItemTaxAmount.GetValueOrDefault() - splitInvoice.ItemTaxAmount.GetValueOrDefault() : 0;
                                                                    splitInvoice.RemainingItemODAmount = itemdetails.ItemODAmount.HasValue && splitInvoice.ItemODAmount.HasValue ? itemdetails.ItemODAmount.GetValueOrDefault() - splitInvoice.ItemODAmount.GetValueOrDefault() : 0;
                                                                    invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit == 0 ? itemdetails.Quantity.GetValueOrDefault() : splitInvoice.LeftQuantityAfterSplit;
                                                                    invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                    invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                    // Recorded split payments add to PaidSubtotalAmount,
                                                                    // with null counted as 0.
                                                                    ResposeData_Invoice.PaidSubtotalAmount = ResposeData_Invoice.PaidSubtotalAmount + (splitItemDetails.PaidAmount ?? 0.0);
                                                                    if (splitInvoice.SplitID > 0)
                                                                    {

                                                                        if (string.IsNullOrEmpty(SplitItemIds))
                                                                        {
                                                                            SplitItemIds = SplitItemIds + splitInvoice.SplitID;
                                                                        }
                                                                        else
                                                                        {
                                                                            SplitItemIds = SplitItemIds + ',' + splitInvoice.SplitID;
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        if (invoice.Modifiers != null)
                                                        {
                                                            foreach (ItemModifier item in invoice.Modifiers)
                                                            {
                                                                // Each modifier is inserted with its group id. Its
                                                                // quantity is then taken from modifier stock, and
                                                                // the reorder level is checked, with a null
                                                                // ModifierID passed as 0.
                                                                MobileItemModifier itemModifer = new MobileItemModifier();
                                                                itemModifer.ModifierID = item.ModifierID;
                                                                itemModifer.Modifier = item.Modifier;
                                                                itemModifer.Price = item.Price;
                                                                itemModifer.ItemId = itemDetails.ItemId;
                                                                itemModifer.Quantity = item.Quantity;
                                                                itemModifer.InvoiceId = invoiceDetails.Id;
                                                                itemModifer.ModifierGroupID = item.ModifierGroupID;
                                                                dbEntities.MobileItemModifier.Add(itemModifer);
                                                                dbEntities.SaveChanges();
                                                                if (itemModifer != null)
                                                                {
                                                                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(itemModifer.ModifierID), itemModifer.Quantity, itemModifer.ID, "MobileItemModifier", dbEntities);
                                                                    this.objDLDetails.ChkModifierReorderQuantityLevel(itemModifer.ModifierID ?? 0, ParentUserId, dbEntities);
                                                                }
                                                            }

                                                        }
                                                        if (invoice.ItemDiscounts != null)
                                                        {
                                                            foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                            {
                                                                MobileItemDiscount itemDiscount = new MobileItemDiscount();
                                                                itemDiscount.Discount = item.Discount;
                                                                itemDiscount.Price = item.Price;
                                                                itemDiscount.ItemId = itemDetails.ItemId;
                                                                itemDiscount.InvoiceId = invoiceDetails.Id;
                                                                itemDiscount.amount = item.Amount;
                                                                itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                itemDiscount.CustomDiscount = item.CustomDiscount;
                                                                // The stored DiscountID is the request's ID when
                                                                // non-zero, otherwise its DiscountID. For example,
                                                                // ID 0 and DiscountID 12 store 12.
                                                                if (item.ID != 0)
                                                                {
                                                                    itemDiscount.DiscountID = item.ID;
                                                                }
                                                                else
                                                                {
                                                                    itemDiscount.DiscountID = item.DiscountID;
                                                                }
                                                                dbEntities.MobileItemDiscount.Add(itemDiscount);
                                                                dbEntities.SaveChanges();

                                                            }

                                                        }

                                                        if (invoice.ItemTax != null)
                                                        {
                                                            foreach (ItemTax item in invoice.ItemTax)
                                                            {
                                                                // Item taxes are inserted with TaxValue converted to
                                                                // double and marked active.
                                                                MobileItemTaxInvoice itemTax = new MobileItemTaxInvoice();
                                                                itemTax.TaxId = item.TaxId;
                                                                itemTax.TaxName = item.TaxName;
                                                                itemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                itemTax.ItemId = itemDetails.ItemId;
                                                                itemTax.IsActive = true;
                                                                itemTax.InvoiceId = invoiceDetails.Id;
                                                                itemTax.Percentage = item.Percentage;
                                                                dbEntities.MobileItemTaxInvoice.Add(itemTax);
                                                                dbEntities.SaveChanges();

                                                            }

                                                        }
                                                        // Split children for the new item are inserted only
                                                        // when the split row is found by item id, name and
                                                        // the current SplitID.
                                                        if (objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems != null)
                                                        {
                                                            foreach (var splitInvoice in objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems)
                                                            {
                                                                MobileItemSplitDetails mobileItemsDetail = dbEntities.MobileItemSplitDetails.Where(x => x.ItemID == itemDetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();

                                                                if (splitInvoice != null)
                                                                {

                                                                    splitInvoice.ItemID = invoice.ItemId;
                                                                    splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                    splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                    splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                    splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                    splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                                                    splitInvoice.Amount = splitInvoice.Amount == null ? 0.0 : splitInvoice.Amount;
                                                                    splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.0 : splitInvoice.FoodAmount;
                                                                    splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.0 : splitInvoice.ItemTaxAmount;
                                                                    splitInvoice.Discount = splitInvoice.Discount == null ? 0.0 : splitInvoice.Discount;
                                                                    splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.0 : splitInvoice.ItemODAmount;
                                                                    splitInvoice.IsRefunded = false;
                                                                    if (mobileItemsDetail != null)
                                                                    {
                                                                        if (splitInvoice.Modifiers != null)
                                                                        {

                                                                            foreach (ItemModifier det in splitInvoice.Modifiers)
                                                                            {
                                                                                MobileSplitItemModifier itemModifer = new MobileSplitItemModifier();
                                                                                itemModifer.ModifierID = det.ModifierID;
                                                                                itemModifer.Price = det.Price;
                                                                                itemModifer.Modifier = det.Modifier;
                                                                                itemModifer.ItemId = itemDetails.ItemId;
                                                                                itemModifer.Quantity = det.Quantity;
                                                                                itemModifer.InvoiceId = invoiceDetails.Id;
                                                                                itemModifer.SplitID = mobileItemsDetail.SplitID;
                                                                                dbEntities.MobileSplitItemModifier.Add(itemModifer);
                                                                                dbEntities.SaveChanges();

                                                                            }
                                                                        }
                                                                        if (splitInvoice.ItemDiscounts != null)
                                                                        {
                                                                            foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                            {
                                                                                MobileSplitItemDiscount itemDiscount = new MobileSplitItemDiscount();

                                                                                itemDiscount.Discount = item.Discount;
                                                                                itemDiscount.Price = item.Price;
                                                                                itemDiscount.ItemID = itemDetails.ItemId;
                                                                                itemDiscount.InvoiceId = invoiceDetails.Id;
                                                                                itemDiscount.Amount = item.Amount;
                                                                                itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                itemDiscount.SplitID = mobileItemsDetail.SplitID;
                                                                                dbEntities.MobileSplitItemDiscount.Add(itemDiscount);
                                                                                dbEntities.SaveChanges();

                                                                            }
                                                                        }

                                                                        if (splitInvoice.ItemTax != null)
                                                                        {
                                                                            foreach (ItemTax item in splitInvoice.ItemTax)
                                                                            {
                                                                                MobileSplitItemTaxInvoice itemTax = new MobileSplitItemTaxInvoice();

                                                                                itemTax.TaxID = item.TaxId;
                                                                                itemTax.TaxName = item.TaxName;
                                                                                itemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                itemTax.ItemId = itemDetails.ItemId;
                                                                                itemTax.IsActive = true;
                                                                                itemTax.InvoiceId = invoiceDetails.Id;
                                                                                itemTax.Percentage = item.Percentage;
                                                                                itemTax.SplitID = mobileItemsDetail.SplitID;
                                                                                dbEntities.MobileSplitItemTaxInvoice.Add(itemTax);
                                                                                dbEntities.SaveChanges();
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }




                                                    }
                                                }
                                            }

                                            // A partial payment leaves the invoice Due and marks
                                            // it as a split payment. A full payment marks it
                                            // Success and fully paid. In both cases the paid
                                            // amount is stored on the invoice.
                                            if (objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount < objAchTransactionInvoiceRequest.InvoiceDetails.TotalAmount)
                                            {
                                                invoiceDetails.PaymentStatus = MessageLog.Due.ToString();
                                                invoiceDetails.PaidAmount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                                invoiceDetails.TotalAmountPaid = false;
                                                invoiceDetails.IsSplitPayment = true;
                                                invoiceDetails.IsSplitByGuest = objAchTransactionInvoiceRequest.InvoiceDetails.IsSplitByGuest;
                                                objpaymentDetails.OrderNumber = invoiceNumberStr;
                                                objpaymentDetails.InvoiceDetailsId = invoiceDetails.Id;
                                                // Tender type is stored in lowercase.
                                                objpaymentDetails.TenderType = objAchTransactionInvoiceRequest.InvoiceDetails.TenderType.ToLower();
                                                objpaymentDetails.AmountTender = objAchTransactionInvoiceRequest.InvoiceDetails.AmountTender;
                                                objpaymentDetails.AmountChanges = objAchTransactionInvoiceRequest.InvoiceDetails.AmountChanges;
                                                objpaymentDetails.PaidAmount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                                objpaymentDetails.CreatedDate = DateTime.UtcNow;
                                                // The payment row records the ACH transaction id
                                                // returned by the authorization.
                                                objpaymentDetails.ACHTransactionsInfoId = objtransactionResponse.Id;
                                                objpaymentDetails.ReceiptNumber = recpetNumber;
                                                objpaymentDetails.PaymentMode = MessageLog.Cheque.ToString();
                                                objpaymentDetails.PaymentStatus = MessageLog.Success.ToString();
                                                // A missing tip is stored as 0.
                                                objpaymentDetails.TipAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TipAmount ?? 0.0;
                                                objpaymentDetails.OrderDiscount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.Discount);
                                                objpaymentDetails.TaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TaxAmount;
                                                objpaymentDetails.PayingTaxPerTranscation = objAchTransactionInvoiceRequest.InvoiceDetails.PayingTaxPerTranscation;
                                                objpaymentDetails.OrderType = objAchTransactionInvoiceRequest.InvoiceDetails.OrderType;
                                                // CreatedOn holds the acting user's id.
                                                objpaymentDetails.CreatedOn = userdetails.UserId;
                                                objpaymentDetails.Parent_UserID = ParentUserId;
                                                objpaymentDetails.IsSubUser = Convert.ToBoolean(userdetails.IsSubUser);
                                                // The comma lists of item ids and split ids built
                                                // above are stored with the payment, together with
                                                // the short receipt URL.
                                                objpaymentDetails.ItemIds = itemIds;
                                                objpaymentDetails.SplitItemIds = SplitItemIds;
                                                objpaymentDetails.ReceiptShortUrl = myDomain;
                                                // Table orders log a partial-payment action with the
                                                // paid amount, table name and employee name.
                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder == true)
                                                {
                                                    logData.APIName = "Generate Invoice";
                                                    logData.TableId = Convert.ToInt32(invoiceDetails.TableId);
                                                    logData.ActionId = MobileAppStaticValue.PartialPayment;
                                                    logData.TableName = invoiceDetails.TableName;
                                                    logData.EmployeeName = employeeName;
                                                    logData.TableLogId = 0;
                                                    logData.Amount = Convert.ToDecimal(objpaymentDetails.PaidAmount);
                                                    TableLogs.SetLog(logData);

                                                }

                                            }
                                            else
                                            {
                                                // Full payment: the invoice is marked Success and
                                                // fully paid, and it is no longer a split payment.
                                                invoiceDetails.PaymentStatus = MessageLog.Success.ToString();
                                                invoiceDetails.PaidAmount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                                invoiceDetails.TotalAmountPaid = true;
                                                invoiceDetails.IsSplitPayment = false;
                                                objpaymentDetails.OrderNumber = invoiceNumberStr;
                                                objpaymentDetails.InvoiceDetailsId = invoiceDetails.Id;
                                                objpaymentDetails.TenderType = objAchTransactionInvoiceRequest.InvoiceDetails.TenderType.ToLower();
                                                objpaymentDetails.AmountTender = objAchTransactionInvoiceRequest.InvoiceDetails.AmountTender;
                                                objpaymentDetails.AmountChanges = objAchTransactionInvoiceRequest.InvoiceDetails.AmountChanges;
                                                objpaymentDetails.PaidAmount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                                objpaymentDetails.CreatedDate = DateTime.UtcNow;
                                                objpaymentDetails.ACHTransactionsInfoId = objtransactionResponse.Id;
                                                objpaymentDetails.ReceiptNumber = recpetNumber;
                                                objpaymentDetails.PaymentMode = MessageLog.Cheque.ToString();
                                                objpaymentDetails.PaymentStatus = MessageLog.Success.ToString();
                                                objpaymentDetails.TipAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TipAmount ?? 0.0;
                                                objpaymentDetails.OrderDiscount = Convert.ToDecimal(objAchTransactionInvoiceRequest.InvoiceDetails.Discount);
                                                objpaymentDetails.TaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.TaxAmount;
                                                objpaymentDetails.PayingTaxPerTranscation = objAchTransactionInvoiceRequest.InvoiceDetails.PayingTaxPerTranscation;
                                                objpaymentDetails.OrderType = objAchTransactionInvoiceRequest.InvoiceDetails.OrderType;
                                                objpaymentDetails.CreatedOn = userdetails.UserId;
                                                objpaymentDetails.Parent_UserID = ParentUserId;
                                                objpaymentDetails.IsSubUser = Convert.ToBoolean(userdetails.IsSubUser);
                                                objpaymentDetails.ItemIds = itemIds;
                                                objpaymentDetails.SplitItemIds = SplitItemIds;
                                                objpaymentDetails.ReceiptShortUrl = myDomain;
                                                // Table orders log a full-payment action with the
                                                // paid amount.
                                                if (objAchTransactionInvoiceRequest.InvoiceDetails.IsTableOrder == true)
                                                {
                                                    logData.APIName = "Generate Invoice";
                                                    logData.TableId = Convert.ToInt32(invoiceDetails.TableId);
                                                    logData.ActionId = MobileAppStaticValue.FullAmountPayment;
                                                    logData.TableName = invoiceDetails.TableName;
                                                    logData.EmployeeName = employeeName;
                                                    logData.TableLogId = 0;
                                                    logData.Amount = Convert.ToDecimal(objpaymentDetails.PaidAmount);
                                                    TableLogs.SetLog(logData);

                                                }

                                            }
                                            #region paymentdetails

                                            // After the payment is saved, every payment for this
                                            // invoice number is read back through a stored
                                            // procedure. The response and receipt therefore list
                                            // earlier partial payments as well as this one.
                                            dbEntities.MobilePaymentDetail.Add(objpaymentDetails);
                                            dbEntities.SaveChanges();
                                            SplitPaymentsDetails = this.objDLDetails.GetPaymentDetailByUSP(objAchTransactionInvoiceRequest.InvoiceDetails.InvoiceNumber, dbEntities);
                                            ResposeData_Invoice.PaymentDetails = SplitPaymentsDetails;

                                            #region Split Item

                                            // Each payment that carries split ids is expanded into
                                            // split items, and its paid order-discount, tax and
                                            // subtotal amounts are summed.
                                            if (ResposeData_Invoice.PaymentDetails != null)
                                            {
                                                foreach (PaymentDetail splitPayments in ResposeData_Invoice.PaymentDetails)
                                                {
                                                    double? PaidSubTotalAmt = 0.0;
                                                    double? PaidODAToalAmt = 0.0;
                                                    double? PaidTaxToalAmt = 0.0;
                                                    // Payments without split ids keep the values
                                                    // returned by the stored procedure.
                                                    if (splitPayments.SplitItemIds != null && !string.IsNullOrEmpty(splitPayments.SplitItemIds))
                                                    {
                                                        var splitItemIdArr = splitPayments.SplitItemIds.Split(',');
                                                        if (splitItemIdArr.Length > 0)
                                                        {
                                                            List<SplitItems> splitDetail = new List<SplitItems>();
                                                            for (int j = 0; j < splitItemIdArr.Length; j++)
                                                            {
                                                                int splID;
                                                                // A list entry that is not a number is treated as
                                                                // split id 0.
                                                                if (!int.TryParse(splitItemIdArr[j], out splID))
                                                                {
                                                                    splID = 0;
                                                                }
                                                                // Entries with no matching split row are skipped and
                                                                // add nothing to the totals.
                                                                var objSplitPayment = dbEntities.MobileItemSplitDetails.Where(x => x.SplitID == splID).FirstOrDefault();
                                                                if (objSplitPayment != null)
                                                                {
                                                                    // The item row is found by item id alone, and its
                                                                    // food amount, refund state, category and remaining
                                                                    // refund quantity fill the split entry.
                                                                    var objItemDeatils = dbEntities.MobileItemsDetails.Where(x => x.ItemId == objSplitPayment.ItemID).FirstOrDefault();
                                                                    SplitItems splitPaymentItem = new SplitItems();
                                                                    splitPaymentItem.ItemID = objSplitPayment.ItemID;
                                                                    splitPaymentItem.ItemName = objSplitPayment.ItemName;
                                                                    splitPaymentItem.Amount = objSplitPayment.PaidAmount == null ? 0.0 : objSplitPayment.PaidAmount;
                                                                    splitPaymentItem.FoodAmount = objItemDeatils.FoodAmount == null ? 0.0 : objItemDeatils.FoodAmount;
                                                                    splitPaymentItem.Quantity = objSplitPayment.PaidQuantity;
                                                                    splitPaymentItem.ItemODAmount = objSplitPayment.PaidItemODAmount;
                                                                    splitPaymentItem.ItemTaxAmount = objSplitPayment.PaidItemTaxAmount;
                                                                    splitPaymentItem.IsRefunded = objItemDeatils.IsRefunded;
                                                                    splitPaymentItem.IsInventoryItem = objItemDeatils.IsInventoryItem;
                                                                    splitPaymentItem.Category = objItemDeatils.Category == null ? string.Empty : objItemDeatils.Category;
                                                                    splitPaymentItem.LeftQuantityAfterRefund = objItemDeatils.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(objItemDeatils.LeftQuantityAfterRefund);
                                                                    splitPaymentItem.Discount = objSplitPayment.PaidDiscount;
                                                                    // Split modifiers, discounts and taxes are loaded by
                                                                    // split id and invoice id.
                                                                    splitPaymentItem.Modifiers = objDLDetails.GetSplitItemModifiersByID(objSplitPayment.SplitID, invoiceDetails.Id, dbEntities);
                                                                    splitPaymentItem.ItemDiscounts = objDLDetails.GetSplitItemDiscountByID(objSplitPayment.SplitID, invoiceDetails.Id, dbEntities);
                                                                    splitPaymentItem.ItemTax = objDLDetails.GetSplitItemTaxInvoiceByID(objSplitPayment.SplitID, invoiceDetails.Id, dbEntities);
                                                                    // The remaining quantity is the stored quantity
                                                                    // minus the paid quantity truncated to int, or 0 if
                                                                    // either is missing. For example, 4 and 1 give 3.
                                                                    splitPaymentItem.LeftQuantityAfterSplit = objItemDeatils.Quantity.HasValue && objSplitPayment.PaidQuantity.HasValue ? objItemDeatils.Quantity.GetValueOrDefault() - (int)objSplitPayment.PaidQuantity.GetValueOrDefault() : 0;
                                                                    splitPaymentItem.SplitID = splID;
                                                                    splitPaymentItem.PaidTaxAmount = objSplitPayment.PaidTaxAmount;
                                                                    splitPaymentItem.PaidODAmount = objSplitPayment.PaidODAmount;



                                                                    splitDetail.Add(splitPaymentItem);
                                                                    // These sums are nullable, so one null value makes a
                                                                    // total null for the rest of the loop. For example,
                                                                    // 1.5 plus null gives null.
                                                                    PaidODAToalAmt += objSplitPayment.PaidODAmount;
                                                                    PaidTaxToalAmt += objSplitPayment.PaidTaxAmount;
                                                                    PaidSubTotalAmt += splitPaymentItem.Amount;
                                                                }
                                                            }
                                                            // The summed amounts and the rebuilt split list
                                                            // replace the values the stored procedure returned
                                                            // for this payment.
                                                            splitPayments.PaidODAmount = PaidODAToalAmt;
                                                            splitPayments.PaidTaxAmount = PaidTaxToalAmt;
                                                            splitPayments.PaidSubtotalAmount = PaidSubTotalAmt;
                                                            splitPayments.SplitItems = splitDetail;

                                                        }
                                                    }
                                                }
                                            }
                                            #endregion
                                            invoiceDetails.IssueDate = invoiceDetails.IssueDate;

                                            // The approval message includes the paid amount as
                                            // text.
                                            response.Message = "Transaction Approved Amount:" + Convert.ToString(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                            response.Status = GenericHandler.GetResourceValue("Success", language);
                                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();

                                            #region ReceptConfigration
                                            // The receipt logo flag comes from the parent user's
                                            // receipt configuration.
                                            var receptConfigrationDetail = dbEntities.ReceiptConfiguration.Where(x => x.UserID == invoiceDetails.Parent_UserID).FirstOrDefault();
                                            if (receptConfigrationDetail != null)
                                            {
                                                isReceiptLogo = receptConfigrationDetail.IsReceiptLogoFlagEnable;
                                            }
                                            else
                                            {
                                                isReceiptLogo = false;
                                            }

                                            #endregion


                                            #region Mail

                                            // Builds the receipt mail body from the invoice,
                                            // merchant, items, tender, payment list and flags,
                                            // then hands it to GenerateResponseForMail together
                                            // with the language and app name.
                                            string mailBody = objDLDetails.PopulateMailerBody(invoiceDetails, objMerchantDetails, null, objAchTransactionInvoiceRequest.InvoiceDetails.Items, objpaymentDetails.TenderType, objTransactionResponseModel, SplitPaymentsDetails, ReviewGenerationEnable, isReceiptLogo, objAchTransactionInvoiceRequest.InvoiceDetails.OrderDiscounts, null);
                                            this.objDLDetails.GenerateResponseForMail(invoiceDetails, objAchTransactionInvoiceRequest.InvoiceDetails.Items, objMerchantDetails, mailBody, language, objTransactionResponseModel, objAchTransactionInvoiceRequest.InvoiceDetails.OrderDiscounts, SplitPaymentsDetails, ReviewGenerationEnable, logInfo, "");

                                            #endregion
                                            // The response echoes the request's split items, order
                                            // discounts and items, including the remainders and
                                            // ids written onto them above.
                                            ResposeData_Invoice.SplitItems = objAchTransactionInvoiceRequest.InvoiceDetails.SplitItems;
                                            ResposeData_Invoice.OrderDiscounts = objAchTransactionInvoiceRequest.InvoiceDetails.OrderDiscounts;
                                            ResposeData_Invoice.Items = objAchTransactionInvoiceRequest.InvoiceDetails.Items;
                                            // Null amounts on the invoice become 0 in the
                                            // response, and null text fields become an empty
                                            // string.
                                            ResposeData_Invoice.AmountChanges = invoiceDetails.AmountChanges == null ? 0.0 : invoiceDetails.AmountChanges;
                                            ResposeData_Invoice.TaxPercentage = invoiceDetails.TaxPercentage == null ? 0.0 : invoiceDetails.TaxPercentage;
                                            ResposeData_Invoice.TaxAmount = invoiceDetails.TaxAmount == null ? 0.0 : invoiceDetails.TaxAmount;
                                            ResposeData_Invoice.MerchantId = invoiceDetails.MerchantId == null ? string.Empty : invoiceDetails.MerchantId;
                                            ResposeData_Invoice.CustomerFirstName = invoiceDetails.CustomerFirstName == null ? string.Empty : invoiceDetails.CustomerFirstName;
                                            ResposeData_Invoice.CustomerLastName = invoiceDetails.CustomerLastName == null ? string.Empty : invoiceDetails.CustomerLastName;
                                            ResposeData_Invoice.CustomerMobileNumber = invoiceDetails.CustomerMobileNumber == null ? string.Empty : invoiceDetails.CustomerMobileNumber;
                                            ResposeData_Invoice.CustomerEmailId = invoiceDetails.CustomerEmailId == null ? string.Empty : invoiceDetails.CustomerEmailId;
                                            ResposeData_Invoice.SendVia = invoiceDetails.SendVia == null ? string.Empty : invoiceDetails.SendVia;
                                            ResposeData_Invoice.TotalAmount = invoiceDetails.TotalAmount == null ? 0.0 : invoiceDetails.TotalAmount;
                                            ResposeData_Invoice.SubTotalAmount = invoiceDetails.SubTotalAmount == null ? 0.0 : invoiceDetails.SubTotalAmount;
                                            ResposeData_Invoice.InvoiceNumber = invoiceDetails.InvoiceNumber == null ? string.Empty : invoiceDetails.InvoiceNumber;
                                            ResposeData_Invoice.PaymentStatus = invoiceDetails.PaymentStatus == null ? string.Empty : invoiceDetails.PaymentStatus;
                                            ResposeData_Invoice.UserId = invoiceDetails.UserId;
                                            ResposeData_Invoice.IssueDate = Convert.ToString(invoiceDetails.IssueDate);
                                            // A due date of null converts to DateTime.MinValue
                                            // before it is formatted.
                                            ResposeData_Invoice.DueDate = Convert.ToDateTime(invoiceDetails.DueDate).ToShortDateString();
                                            ResposeData_Invoice.CompanyName = invoiceDetails.CompanyName == null ? string.Empty : invoiceDetails.CompanyName;
                                            ResposeData_Invoice.CountryCode = invoiceDetails.CountryCode == null ? string.Empty : invoiceDetails.CountryCode;
                                            ResposeData_Invoice.M_Language = invoiceDetails.M_Language == null ? string.Empty : invoiceDetails.M_Language;
                                            ResposeData_Invoice.TenderType = invoiceDetails.TenderType == null ? string.Empty : invoiceDetails.TenderType;
                                            ResposeData_Invoice.PaymentMode = invoiceDetails.PaymentMode == null ? string.Empty : invoiceDetails.PaymentMode;
                                            ResposeData_Invoice.TipAmount = invoiceDetails.TipAmount == null ? 0.0 : invoiceDetails.TipAmount;
                                            ResposeData_Invoice.ReceiptNumber = invoiceDetails.RecieptNumber == null ? string.Empty : invoiceDetails.RecieptNumber;
                                            ResposeData_Invoice.Latitude = invoiceDetails.Latitude == null ? string.Empty : invoiceDetails.Latitude;
                                            ResposeData_Invoice.Longitude = invoiceDetails.Longitude == null ? string.Empty : invoiceDetails.Longitude;
                                            ResposeData_Invoice.AmountTender = invoiceDetails.AmountTender == null ? 0.0 : invoiceDetails.AmountTender;
                                            ResposeData_Invoice.IsRefundedTip = invoiceDetails.IsRefundedTip;
                                            ResposeData_Invoice.Parent_InvoiceNumber = invoiceDetails.Parent_InvoiceNumber == null ? string.Empty : invoiceDetails.Parent_InvoiceNumber;
                                            ResposeData_Invoice.MerchantInfo = objMerchantDetails;
                                            // Only the last four characters of the account number
                                            // are returned. For example, "123456789" gives "6789".
                                            // A value shorter than four characters throws, and the
                                            // inner catch rolls back.
                                            ResposeData_Invoice.ACCOUNT_NUMBER = objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber.Substring(objAchTransactionInvoiceRequest.AchTransactionRequest.AccountNumber.Length - 4, 4);
                                            // The routing number is returned as sent, in plain
                                            // text.
                                            ResposeData_Invoice.ROUTING_NUMBER = objAchTransactionInvoiceRequest.AchTransactionRequest.RoutingNumber;
                                            ResposeData_Invoice.ChequeAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount;
                                            ResposeData_Invoice.Discount = Convert.ToDouble(invoiceDetails.Discount);
                                            ResposeData_Invoice.TotalAmount = invoiceDetails.TotalAmount == null ? 0.0 : Convert.ToDouble(invoiceDetails.TotalAmount);
                                            ResposeData_Invoice.ActualTotalAmount = invoiceDetails.ActualTotalAmount == null ? 0.0 : Convert.ToDouble(invoiceDetails.ActualTotalAmount);
                                            ResposeData_Invoice.PaidAmount = Convert.ToDouble(objAchTransactionInvoiceRequest.InvoiceDetails.PaidAmount);
                                            // The conditional binds last, so the subtraction
                                            // happens only when a total exists. For example, a
                                            // total of 50 with 20 paid gives 30; a missing total
                                            // gives 0.
                                            ResposeData_Invoice.RemainingAmount = invoiceDetails.TotalAmount == null ? 0.0 : Convert.ToDouble(invoiceDetails.TotalAmount) - Convert.ToDouble(invoiceDetails.PaidAmount);
                                            ResposeData_Invoice.RemainingDiscount = 0.0;
                                            ResposeData_Invoice.RemainingTaxAmount = 0.0;
                                            ResposeData_Invoice.TotalAmountPaid = invoiceDetails.TotalAmountPaid;
                                            ResposeData_Invoice.IsSplitPayment = invoiceDetails.IsSplitPayment;
                                            ResposeData_Invoice.PaymentDetails = SplitPaymentsDetails;
                                            ResposeData_Invoice.OpenOrderID = objAchTransactionInvoiceRequest.InvoiceDetails.OpenOrderID;
                                            ResposeData_Invoice.PaidODAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidODAmount;
                                            ResposeData_Invoice.PaidTaxAmount = objAchTransactionInvoiceRequest.InvoiceDetails.PaidTaxAmount;
                                            ResposeData_Invoice.PaidSubtotalAmount = ResposeData_Invoice.PaidSubtotalAmount;
                                            // PaidItemAmount is the split subtotal plus paid tax
                                            // minus paid order discount. For example, 30 + 2.4 - 5
                                            // = 27.4.
                                            ResposeData_Invoice.PaidItemAmount = ResposeData_Invoice.PaidSubtotalAmount + ResposeData_Invoice.PaidTaxAmount - ResposeData_Invoice.PaidODAmount;
                                            // What remains of the item total after the recorded
                                            // split payments.
                                            ResposeData_Invoice.RemainingSplitItemAmount = ItemIsTotalAmount - ResposeData_Invoice.PaidSubtotalAmount;

                                            response.ResponseData = ResposeData_Invoice;
                                            #endregion
                                        }
                                        else
                                        {
                                            // The authorization was declined. The message is
                                            // AuthorizedTransactionFailed and the method returns
                                            // before Commit.
                                            ErrorLogging.LogInfo("Authorize Transaction API Response:" + objtransactionResponse);
                                            response.Message = GenericHandler.GetResourceValue("AuthorizedTransactionFailed", language);
                                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                                            response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                            return response;
                                        }
                                    }
                                    else
                                    {
                                        // The GIACT verdict is logged, and the method returns
                                        // before authorization with GiactVerificationFailed.
                                        ErrorLogging.LogInfo("Giact API Response:" + objGiactResponse.VerificationResponse);
                                        response.Message = GenericHandler.GetResourceValue("GiactVerificationFailed", language);
                                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                        return response;
                                    }
                                }
                                else
                                {
                                    // No usable GIACT response came back, so no authorization was
                                    // attempted.
                                    response.Message = GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", language);
                                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                    return response;
                                }
                                #endregion
                            }
                            else
                            {
                                // No user matched the login name and parent id.
                                response.Message = GenericHandler.GetResourceValue("invalidUser", language);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                return response;
                            }
                            // Reached only when the approved path finishes. Every return above
                            // exits before this line, and any exception goes to the catch instead.
                            obj_trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Any exception inside the transaction is logged and all writes are
                            // rolled back, including deletions and restocking, and the invoice,
                            // guest and payment rows.
                            ErrorLogging.LogError(ex);
                            obj_trans.Rollback();
                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                            response.Message = GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", language);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner handler are logged and reported with the same failure
                // message.
                ErrorLogging.LogError(ex);
                response.Status = GenericHandler.GetResourceValue("Failed", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                response.Message = GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", language);
            }
            // Returned only on normal completion or after one of the catch blocks has set failure
            // values.
            return response;
        }


        #endregion
    }
}
