/*
 * Records one check-scan payment against an existing invoice. It submits the scanned check through
 * the ACHProfitStar deposit call, then updates invoice, item, split, guest and table rows and
 * builds the receipt response. PartialInvoicePaymentByMRDC first makes sure the invoice exists and
 * is not already covered by earlier successful payments. It then resolves the acting user,
 * language and owner id, picks a receipt number and shortens the receipt link. Data is written
 * only when the deposit reply reports success with status Created: table orders branch on guest or
 * item splitting, other orders on whether child invoices exist. Finally it adds a payment row,
 * recomputes the invoice's paid total and status, and has objDLDetails build the mail body and
 * response.
 */
using ACHProfitStar.ModelAch;
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
        #region PartialInvoicePayment with MRDC Profit Star
        /// <summary>
        /// Takes one payment for invoiceDetailRequest.InvoiceNumber and returns a
        /// CashReceiptResponse. Exceptions inside are logged and turned into an InvoiceNotGenerated
        /// failure instead of being rethrown. Recording the payment needs all of these, checked in
        /// this order: an existing invoice; earlier successful payments below its total; a user row
        /// for LoggedInUserName and ParentUserId; a non-null MRDCRequest; and a deposit reply whose
        /// ErrorStatus is the success code, whose ItemReference is set and whose StatusDescription
        /// equals Created. Every SaveChanges call below commits on its own, so rows saved before a
        /// later failure stay saved.
        /// </summary>
        public CashReceiptResponse PartialInvoicePaymentByMRDC(InvoiceDetailsRequest invoiceDetailRequest)
        {
            MRDCRequest mRDCRequest = new MRDCRequest();
            CashReceiptResponse response = new CashReceiptResponse();
            CashReceiptResponseData _processPymentResponseData = new CashReceiptResponseData();
            // The first allocation is replaced at once by whatever objDLDetails.RemoveNullValues()
            // returns. From then on PaidSubtotalAmount on this object is the running total of
            // PaidAmount over every split row inserted in this call. It later also carries the
            // PaymentDetails list that is copied into the response, so it links the split inserts
            // to the final amount fields.
            _processPymentResponseData = objDLDetails.RemoveNullValues();
            TransactionResponseModel transactionResponseModel = new TransactionResponseModel();
            MerchantInfo MerchantInfo = new MerchantInfo();
            // One MobileItemSplitDetails instance serves every split insert in this call. After
            // each Add and SaveChanges, its SplitID holds the key of the split row inserted most
            // recently. The later lookups that attach split modifiers, discounts, taxes and order
            // discounts filter on that same SplitID. Moving or reusing this variable therefore
            // changes which split row those children are tied to.
            MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
            MobilePaymentDetail mobilePaymentDetail = new MobilePaymentDetail();
            List<PaymentDetail> paymentData = new List<PaymentDetail>();
            string loggedInUserName = string.Empty;
            // Sum of the Amount values written onto item rows in the item-update paths. At the
            // end, RemainingSplitItemAmount in the response is this sum minus the paid split
            // subtotal.
            double totalAmount = 0;
            int Parent_UserID = 0;
            // ItemIds and SplitItemIds are comma-separated id lists with no leading comma: items
            // 12 then 15 give "12,15". They are built while items and split rows are saved and
            // stored on the payment row. SplitItemIds is later split on commas again to rebuild
            // the split details for each payment in the summary.
            string ItemIds = string.Empty;
            string SplitItemIds = string.Empty;
            string invoiceNumberStr = string.Empty;
            string language = string.Empty;
            List<MobileApp.Model.Items> listitems = new List<MobileApp.Model.Items>();
            string success = "";
            // Key of the mRDCCheckDeposit row whose ItemReference matches the deposit reply. It
            // stays 0 when no such row exists, and the payment row receives it only when it is
            // nonzero.
            long MrdcId = 0;
            int ReceiptNumberExists = 0;
            bool isFullPayment = false;
            string AppName = invoiceDetailRequest.AppName;
            string shortedreceiptUrl = string.Empty;
            string receiptUrl = string.Empty;
            // The receipt number for this payment. It is encoded into the receipt link, written
            // back onto the request and stored on the payment row as ReceiptNumber.
            string tempReceiptNo = string.Empty;
            bool isReceiptLogoFlagEnable = false;
            TableLogRequest objTableLog = new TableLogRequest();
            string employeeName = string.Empty;
            bool IsUnassignedReq = false;
            try
            {
                // A single context serves the whole operation. Entities loaded early, such as the
                // invoice, items and guests, stay tracked, so the assignments below change them in
                // place and the next SaveChanges writes them out.
                using (var _ctxHis = new MobileApp_Entities())
                {
                    try
                    {
                        #region Exceptions
                        // The invoice must already exist; a number with no row ends with
                        // InvalidInvoiceNumber. Its Id is the key used to match item, modifier,
                        // discount, tax and split rows throughout the method.
                        InvoiceDetails objInvoiceDetailsdata = _ctxHis.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                        if (objInvoiceDetailsdata != null)
                        {
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                            {
                                invoiceNumberStr = invoiceDetailRequest.InvoiceNumber;
                            }
                            // Adds up PaidAmount over earlier payment rows for this order number
                            // whose PaymentStatus contains success. When there are no such rows
                            // the sum is null and becomes 0. The sum is taken before this call
                            // inserts its own payment row, so the new invoice total of prior plus
                            // current payments does not count this payment twice.
                            double paidAmount = Convert.ToDouble(_ctxHis.MobilePaymentDetail.Where(x => x.OrderNumber == invoiceNumberStr && x.PaymentStatus.Contains("success")).Sum(x => x.PaidAmount) ?? 0);

                            // Goes on only while earlier payments fall short of the stored invoice
                            // total. Total 100 with 40 paid continues, while 100 paid returns
                            // PaymentCompleted. The size of the current payment is not compared
                            // with the open balance here.
                            if (paidAmount < objInvoiceDetailsdata.TotalAmount)
                            {
                                // Looks up the acting user through the stored procedure, using the
                                // logged-in name and the parent id, and takes the first row. No
                                // row gives invalidUser. UserId, IsSubUser, Parent_UserId and
                                // IsOwner from this row later decide the language, the owner id,
                                // the payment row's creator and its register assignment.
                                usp_MultipleMobileMerchantIdByEmailId_Result objEmail = _ctxHis.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();
                                if (!object.Equals(objEmail, null))
                                {
                                    // Language is resolved only here. Messages built before this
                                    // point, such as InvalidInvoiceNumber, PaymentCompleted and
                                    // invalidUser, use the initial unset language.
                                    language = objDLDetails.GetUserLanguage(Convert.ToInt32(objEmail.UserId), Convert.ToBoolean(objEmail.IsSubUser));

                                    // For table orders, the acting employee's first name is
                                    // fetched so the table log written after the totals are
                                    // updated can name who took the payment. It stays empty when
                                    // UserId is not positive or when the order is not a table
                                    // order.
                                    if (invoiceDetailRequest.IsTableOrder)
                                    {
                                        DLDetails objDlDetails = new DLDetails();
                                        if (objEmail.UserId > 0)
                                        {
                                            // get table order employee details by user id
                                            ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                            employeeName = objDLDetails.getEmployeeFirstNameById(_ctxHis, (int)objEmail.UserId, objEmail.IsSubUser.GetValueOrDefault());
                                            ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                        }
                                    }

                                    tempReceiptNo = string.Empty;

                                    // A receipt number is generated only when the request has
                                    // none. The loop draws six-digit values from Get6Digits and
                                    // repeats while CheckReceiptNumberAlreadyExists reports a
                                    // positive count. It therefore stops at a number that was not
                                    // found among existing receipts at the time of the check.
                                    if (string.IsNullOrEmpty(invoiceDetailRequest.ReceiptNumber))
                                    {
                                        do
                                        {
                                            tempReceiptNo = objDLDetails.Get6Digits();
                                            ReceiptNumberExists = objDLDetails.CheckReceiptNumberAlreadyExists(tempReceiptNo);
                                        }
                                        while (ReceiptNumberExists > 0);
                                    }


                                    // The full receipt link is the MobileReciptURL app setting
                                    // followed by the receipt number encoded as Base64 of its
                                    // UTF-8 bytes. For receipt 123456 the appended text is
                                    // MTIzNDU2. The shortened form of this link, not the long one,
                                    // is what gets stored.
                                    var urlToBeShortened = ConfigurationManager.AppSettings["MobileReciptURL"];
                                    var receiptNumberBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(tempReceiptNo));
                                    shortedreceiptUrl = urlToBeShortened + receiptNumberBase64;

                                    // GetRebrandlyUrlAsync is awaited inside Task.Run, and .Result
                                    // blocks this thread until the shortening call finishes, so
                                    // the async work runs on the thread pool rather than on a
                                    // captured request context. A failure comes out as an
                                    // AggregateException and lands in the inner catch, before any
                                    // deposit is submitted or any row is written.
                                    var data = Task<UrlRebrandly>.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl)).Result;

                                    string shortUrl = data.shortUrl;

                                    // The shortened link is kept in receiptUrl and later stored on
                                    // the payment row as ReceiptShortUrl.
                                    receiptUrl = shortUrl;

                                    // Parent_UserID is the account owner: a sub-user's parent,
                                    // otherwise the user itself. It is sent with the deposit
                                    // request and also drives the merchant lookup, the payment row
                                    // and the register check.
                                    if (objEmail.IsSubUser == true)
                                    {
                                        Parent_UserID = Convert.ToInt32(objEmail.Parent_UserId);
                                    }
                                    else
                                    {
                                        Parent_UserID = Convert.ToInt32(objEmail.UserId);
                                    }

                                    // isFullPayment only mirrors IsReviewGenerationEnable and is
                                    // passed to the mail body and response builders. It is not
                                    // derived from the amounts; whether the invoice is fully paid
                                    // is decided separately from the totals further down.
                                    if (invoiceDetailRequest.IsReviewGenerationEnable)
                                    {
                                        isFullPayment = true;
                                    }
                                    else
                                    {
                                        isFullPayment = false;
                                    }

                                    // Without MRDCRequest nothing more happens. No deposit is made
                                    // and nothing is written, and the response created at the top
                                    // is returned as it stands.
                                    if (invoiceDetailRequest.MRDCRequest != null)
                                    {
                                        // The deposit request carries the owner id, the client's
                                        // device and app details, both check images, and the
                                        // amount converted to decimal from PaidAmount.
                                        mRDCRequest.UserId = Parent_UserID;
                                        mRDCRequest.PhoneKey = invoiceDetailRequest.MRDCRequest.PhoneKey;
                                        mRDCRequest.AppBundleId = invoiceDetailRequest.MRDCRequest.AppBundleId;
                                        mRDCRequest.AppVersion = invoiceDetailRequest.MRDCRequest.AppVersion;
                                        mRDCRequest.DeviceModel = invoiceDetailRequest.MRDCRequest.DeviceModel;
                                        mRDCRequest.DeviceSystemName = invoiceDetailRequest.MRDCRequest.DeviceSystemName;
                                        mRDCRequest.Vendor = invoiceDetailRequest.MRDCRequest.Vendor;
                                        mRDCRequest.FrontImage = invoiceDetailRequest.MRDCRequest.FrontImage;
                                        mRDCRequest.RearImage = invoiceDetailRequest.MRDCRequest.RearImage;
                                        mRDCRequest.DeviceSystemVersion = invoiceDetailRequest.MRDCRequest.DeviceSystemVersion;
                                        mRDCRequest.Amount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                                        // Submits the check deposit through the ACHProfitStar data
                                        // layer. The whole reply is serialized to the info log
                                        // before any of its fields are checked.
                                        MRDCResponse objMRDCResponse = ACHProfitStar.DAL.DLDetails.MRDCProfitStar(mRDCRequest);
                                        ErrorLogging.LogInfo("PartialInvoicePaymentByMRDC Response of MRDC Transaction:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objMRDCResponse));
                                        // Success needs all three conditions: a non-null reply, an
                                        // ErrorStatus equal to the success code as text, and a
                                        // non-null ItemReference. When any of them fails, the else
                                        // branch at the end maps StatusDescription to a failure
                                        // message.
                                        if (objMRDCResponse != null && objMRDCResponse.ErrorStatus.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()) && objMRDCResponse.ItemReference != null)
                                        {
                                            // Within a successful reply, only a StatusDescription
                                            // exactly equal to Created leads to recording the
                                            // payment. Any other description is reported as a
                                            // failure that carries the reply's ErrorStatus.
                                            if (objMRDCResponse.StatusDescription.Equals(MobileAppStaticValue.Created))
                                            {
                                                // ItemReference is used to find the local deposit
                                                // row. BatchReference later becomes the invoice's
                                                // TransactionId, but only when it is not empty.
                                                string ItemReference = objMRDCResponse.ItemReference;
                                                string BatchReference = objMRDCResponse.BatchReference;
                                                // FirstOrDefault over the projected ID returns 0
                                                // when no deposit row carries this ItemReference,
                                                // which leaves MrdcId off the payment row.
                                                MrdcId = _ctxHis.mRDCCheckDeposit.Where(x => x.ItemReference == ItemReference).Select(x => x.ID).FirstOrDefault();

                                                // The merchant details for the owner are used only
                                                // by the mail body and response builders at the end.
                                                MerchantInfo = objDLDetails.GetMerchantDetails(Parent_UserID, false);

                                                // Writes the generated receipt number back onto the
                                                // request before any order data is processed.
                                                invoiceDetailRequest.ReceiptNumber = tempReceiptNo;

                                                if (!invoiceDetailRequest.IsTableOrder)
                                                {
                                                    // order discount insert for mobile order
                                                    if (invoiceDetailRequest.OrderDiscounts != null)
                                                    {
                                                        // Adds one MobileOrderDiscount row for each request
                                                        // order discount, linked to this invoice's Id, and
                                                        // saves after each one. Rows already stored are not
                                                        // compared, so each call adds a full new set. These
                                                        // rows are read back near the end to replace the
                                                        // request list in the response.
                                                        foreach (OrderDiscount modifier in invoiceDetailRequest.OrderDiscounts)
                                                        {
                                                            MobileOrderDiscount mobileOrderDiscount = new MobileOrderDiscount()
                                                            {
                                                                Discount = modifier.Discount,
                                                                Price = modifier.Price,
                                                                InvoiceId = objInvoiceDetailsdata.Id,
                                                                amount = modifier.Amount,
                                                                dollarOrPercent = modifier.DollarOrPercent,
                                                                CustomDiscount = modifier.CustomDiscount
                                                            };
                                                            _ctxHis.MobileOrderDiscount.Add(mobileOrderDiscount);
                                                            _ctxHis.SaveChanges();
                                                        }
                                                    }
                                                }

                                                // Table orders need the table row with IsDeleted
                                                // false. If it is missing, the method returns
                                                // RecordNotFound right here, after the deposit call
                                                // has already been made and without writing a
                                                // payment row or changing the invoice totals.
                                                if (invoiceDetailRequest.IsTableOrder)
                                                {
                                                    TableDetails chkTable = _ctxHis.TableDetails.Where(x => x.Id == invoiceDetailRequest.TableId && x.IsDeleted == false).FirstOrDefault();
                                                    if (chkTable != null)
                                                    {
                                                        // With neither guest nor item splitting, the table's
                                                        // bill is paid as a whole or in part. In this path
                                                        // only the guests change; item rows are not touched.
                                                        if (invoiceDetailRequest.IsSplitByGuest == false)
                                                        {
                                                            if (invoiceDetailRequest.IsSplitByItem == false)
                                                            {
                                                                // The request's own PaidAmount and TotalAmount pick
                                                                // the case. A payment below the total marks only the
                                                                // guests the client flagged as paid. A payment that
                                                                // reaches the total marks every remaining unpaid
                                                                // guest and the table itself. For example, total 80
                                                                // with 30 paid takes this partial branch.
                                                                if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount)
                                                                {
                                                                    if (invoiceDetailRequest.GuestDetails != null)
                                                                    {
                                                                        foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                // A guest is updated only if it belongs to this
                                                                                // table and has IsFlag true and IsRelease false.
                                                                                // Unknown or released guest ids are skipped without
                                                                                // any message.
                                                                                GuestDetails objGuest = _ctxHis.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (objGuest != null)
                                                                                {
                                                                                    objGuest.IsPaid = true;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Every active, unreleased, unpaid guest at the
                                                                    // table is marked paid, with one save per guest. The
                                                                    // table's IsFullPaid is then set and saved.
                                                                    List<GuestDetails> objGuests = _ctxHis.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                                                    if (objGuests != null)
                                                                    {
                                                                        foreach (GuestDetails guest in objGuests)
                                                                        {
                                                                            guest.IsPaid = true;
                                                                            _ctxHis.SaveChanges();
                                                                        }
                                                                        chkTable.IsFullPaid = true;
                                                                        _ctxHis.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                            // Item splitting: the values in the request's item
                                                            // list replace the stored item values, and each
                                                            // split entry becomes a MobileItemSplitDetails row
                                                            // that holds the paid share of one item.
                                                            if (invoiceDetailRequest.IsSplitByItem == true)
                                                            {
                                                                // Partial payment by item. Here split entries are
                                                                // matched to items by ItemId, while the full-payment
                                                                // branch below matches them by ItemName. Guests and
                                                                // the table are not changed in this branch.
                                                                if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount)
                                                                {
                                                                    if (invoiceDetailRequest.Items != null && invoiceDetailRequest.Items.Count > 0)
                                                                    {
                                                                        foreach (MobileApp.Model.Items invoice in invoiceDetailRequest.Items)
                                                                        {
                                                                            // Only items already stored for this invoice are
                                                                            // updated. Request items with no row are ignored, so
                                                                            // this path never creates item rows, and their
                                                                            // amounts are not added to totalAmount.
                                                                            MobileItemsDetails objitemdetails = _ctxHis.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == invoice.ItemId).FirstOrDefault();

                                                                            if (objitemdetails != null)
                                                                            {
                                                                                objitemdetails.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;

                                                                                // Null request fields become empty strings or zeros.
                                                                                // LeftQuantityAfterRefund is reset to the full
                                                                                // quantity, and CreatedDate is set to the local time
                                                                                // of this payment rather than kept from the original
                                                                                // order.
                                                                                objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                                objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                                objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                objitemdetails.Amount = invoice.Amount ?? 0.00;
                                                                                objitemdetails.FoodAmount = invoice.FoodAmount ?? 0.00;
                                                                                objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount ?? 0.00;
                                                                                objitemdetails.IsActive = true;
                                                                                objitemdetails.CreatedDate = DateTime.Now;
                                                                                objitemdetails.Discount = invoice.Discount == null ? Convert.ToDecimal(0.00) : Convert.ToDecimal(invoice.Discount);
                                                                                objitemdetails.ItemODAmount = invoice.ItemODAmount ?? 0.00;
                                                                                objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                                // IsSplitItemPayment records whether the request
                                                                                // carried any split entries, so every item touched
                                                                                // in this request gets the same value.
                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    objitemdetails.IsSplitItemPayment = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    objitemdetails.IsSplitItemPayment = false;
                                                                                }
                                                                                _ctxHis.SaveChanges();

                                                                                // Only positive ItemIds enter the comma list, but
                                                                                // the item's Amount is added to totalAmount in every
                                                                                // case.
                                                                                if (objitemdetails.ItemId > 0)
                                                                                {
                                                                                    if (string.IsNullOrEmpty(ItemIds))
                                                                                    {
                                                                                        ItemIds += objitemdetails.ItemId;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        ItemIds += "," + objitemdetails.ItemId;
                                                                                    }
                                                                                }
                                                                                totalAmount += objitemdetails.Amount ?? 0.00;

                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    // Re-reads the item row that was just saved. Because
                                                                                    // it comes from the same context, it is the same
                                                                                    // tracked entity, still holding the values set
                                                                                    // above.
                                                                                    MobileItemsDetails objItem = _ctxHis.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                                    // Uses the first split entry whose ItemId equals
                                                                                    // this item and then stops with break. A second
                                                                                    // entry for the same item in the same request is not
                                                                                    // recorded as a split row here.
                                                                                    foreach (SplitItems objSplit in invoiceDetailRequest.SplitItems)
                                                                                    {
                                                                                        if (objSplit.ItemId == objItem.ItemId)
                                                                                        {
                                                                                            // The split row stores the paid share taken from the
                                                                                            // split entry (quantity, amount, tax, discount,
                                                                                            // ItemODAmount and food amount) together with the
                                                                                            // item row's invoice and inventory fields.
                                                                                            // LeftQuantityAfterRefund starts at the paid
                                                                                            // quantity and IsRefunded at false.
                                                                                            splitItemDetails.ItemID = objItem.ItemId;
                                                                                            splitItemDetails.ItemName = objSplit.ItemName;
                                                                                            splitItemDetails.PaidQuantity = objSplit.Quantity;
                                                                                            splitItemDetails.PaidAmount = objSplit.Amount;
                                                                                            splitItemDetails.PaidItemTaxAmount = objSplit.ItemTaxAmount;
                                                                                            splitItemDetails.PaidDiscount = objSplit.Discount;
                                                                                            splitItemDetails.PaidItemODAmount = objSplit.ItemODAmount;
                                                                                            splitItemDetails.InvoiceId = objItem.InvoiceId;
                                                                                            splitItemDetails.FoodAmount = objSplit.FoodAmount;
                                                                                            splitItemDetails.IsInventoryItem = objItem.IsInventoryItem;
                                                                                            splitItemDetails.InventoryID = objItem.InventoryID;
                                                                                            splitItemDetails.IsRefunded = false;
                                                                                            splitItemDetails.LeftQuantityAfterRefund = objSplit.Quantity;
                                                                                            splitItemDetails.Category = objSplit.Category == null ? string.Empty : objSplit.Category;
                                                                                            // Adding and then saving assigns SplitID. The id is
                                                                                            // copied onto the split entry and appended to
                                                                                            // SplitItemIds, and the child lookups later in this
                                                                                            // iteration filter on it.
                                                                                            _ctxHis.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                            _ctxHis.SaveChanges();

                                                                                            objSplit.ItemID = objItem.ItemId;
                                                                                            objSplit.SplitID = splitItemDetails.SplitID;
                                                                                            // Each remaining value is the item total minus the
                                                                                            // paid share, and a null on either side gives 0. For
                                                                                            // example, item quantity 3 and amount 30 with a
                                                                                            // split of quantity 1 and amount 10 give
                                                                                            // LeftQuantityAfterSplit 2 and LeftAmountAfterSplit
                                                                                            // 20. Discount, tax and ItemODAmount follow the same
                                                                                            // pattern.
                                                                                            objSplit.LeftQuantityAfterSplit = objItem.Quantity != null ? (objItem.Quantity - objSplit.Quantity) ?? 0 : 0;
                                                                                            objSplit.LeftAmountAfterSplit = objItem.Amount != null ? (objItem.Amount - objSplit.Amount) ?? 0 : 0;
                                                                                            objSplit.RemainingItemDiscount = objItem.Discount != null ? (Convert.ToDouble(objItem.Discount) - objSplit.Discount) ?? 0 : 0;
                                                                                            objSplit.RemainingItemTaxAmount = objItem.ItemTaxAmount != null ? (objItem.ItemTaxAmount - objSplit.ItemTaxAmount) ?? 0 : 0;
                                                                                            objSplit.RemainingItemODAmount = objItem.ItemODAmount != null ? (objItem.ItemODAmount - objSplit.ItemODAmount) ?? 0 : 0;
                                                                                            // The request item reports the remaining quantity,
                                                                                            // but a remainder of 0 is replaced by the item's
                                                                                            // full quantity: quantity 2 with 2 paid reports 2.
                                                                                            // The paid tax and ItemODAmount shares are copied
                                                                                            // from the split row.
                                                                                            invoice.LeftQuantityAfterSplit = (objSplit.LeftQuantityAfterSplit != 0) ? Convert.ToInt32(objSplit.LeftQuantityAfterSplit) : (objItem.Quantity ?? 0);
                                                                                            invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                            invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                            // Adds this split's paid amount to the running
                                                                                            // subtotal. With splits of 10 and 15 it ends at 25,
                                                                                            // which feeds PaidSubtotalAmount, PaidItemAmount and
                                                                                            // RemainingSplitItemAmount in the response.
                                                                                            _processPymentResponseData.PaidSubtotalAmount += splitItemDetails.PaidAmount ?? 0.00;
                                                                                            if (objSplit.SplitID > 0)
                                                                                            {
                                                                                                if (string.IsNullOrEmpty(SplitItemIds))
                                                                                                {
                                                                                                    SplitItemIds += objSplit.SplitID;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    SplitItemIds += "," + objSplit.SplitID;
                                                                                                }
                                                                                            }
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // Modifier rows are matched by invoice, item and
                                                                                // modifier text. A match gets the request's values,
                                                                                // and an unmatched modifier is not inserted.
                                                                                if (invoice.Modifiers != null)
                                                                                {
                                                                                    foreach (ItemModifier item in invoice.Modifiers)
                                                                                    {
                                                                                        MobileItemModifier mobileItemModifier = _ctxHis.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                        if (mobileItemModifier != null)
                                                                                        {
                                                                                            mobileItemModifier.ModifierID = item.ModifierID;
                                                                                            mobileItemModifier.Price = item.Price;
                                                                                            mobileItemModifier.Modifier = item.Modifier;
                                                                                            mobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                            mobileItemModifier.Quantity = item.Quantity;
                                                                                            mobileItemModifier.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                            _ctxHis.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // Item discount rows are matched by invoice, item
                                                                                // and discount value. Only existing rows are
                                                                                // updated, including their amount, dollar-or-percent
                                                                                // flag and CustomDiscount.
                                                                                if (invoice.ItemDiscounts != null)
                                                                                {
                                                                                    foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                                    {
                                                                                        MobileItemDiscount mobileItemDiscount = _ctxHis.MobileItemDiscount.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                        if (mobileItemDiscount != null)
                                                                                        {
                                                                                            mobileItemDiscount.Discount = item.Discount;
                                                                                            mobileItemDiscount.Price = item.Price;
                                                                                            mobileItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                            mobileItemDiscount.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                            mobileItemDiscount.amount = item.Amount;
                                                                                            mobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                            mobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                            _ctxHis.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // Item tax rows are matched by invoice, item and
                                                                                // TaxId. A match is rewritten from the request and
                                                                                // set active, and an unmatched tax is skipped.
                                                                                if (invoice.ItemTax != null)
                                                                                {
                                                                                    foreach (ItemTax item in invoice.ItemTax)
                                                                                    {
                                                                                        MobileItemTaxInvoice mobileItemTax = _ctxHis.MobileItemTaxInvoice.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                        if (mobileItemTax != null)
                                                                                        {
                                                                                            mobileItemTax.TaxId = item.TaxId;
                                                                                            mobileItemTax.TaxName = item.TaxName;
                                                                                            mobileItemTax.TaxValue = item.TaxValue;
                                                                                            mobileItemTax.ItemId = objitemdetails.ItemId;
                                                                                            mobileItemTax.IsActive = true;
                                                                                            mobileItemTax.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                            mobileItemTax.Percentage = item.Percentage;
                                                                                            _ctxHis.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // For each split entry, looks for a split row with
                                                                                // that entry's ItemId and ItemName and the SplitID
                                                                                // inserted last. Only that row gets split modifiers,
                                                                                // discounts, taxes and order discounts. Entries for
                                                                                // other items find no row and add nothing in this
                                                                                // iteration.
                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    foreach (SplitItems splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                    {
                                                                                        MobileItemSplitDetails mobileItemSplitDetails = _ctxHis.MobileItemSplitDetails.Where(x => x.ItemID == splitInvoice.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                                                        if (splitInvoice != null)
                                                                                        {
                                                                                            // These assignments change the request's split
                                                                                            // entries in place. ItemID is set to the current
                                                                                            // item's id for every entry, and nulls become zeros
                                                                                            // or empty strings. The same objects are returned as
                                                                                            // ResponseData.SplitItems, so the client sees these
                                                                                            // values.
                                                                                            splitInvoice.ItemID = invoice.ItemId;
                                                                                            splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                            splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                            splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                            splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                            splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(invoice.Quantity);
                                                                                            splitInvoice.Amount = splitInvoice.Amount == null ? 0.00 : splitInvoice.Amount;
                                                                                            splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.00 : splitInvoice.FoodAmount;
                                                                                            splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.00 : splitInvoice.ItemTaxAmount;
                                                                                            splitInvoice.Discount = splitInvoice.Discount == null ? 0.00 : Convert.ToDouble(splitInvoice.Discount);
                                                                                            splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.00 : splitInvoice.ItemODAmount;
                                                                                            splitInvoice.IsRefunded = false;
                                                                                            if (mobileItemSplitDetails != null)
                                                                                            {
                                                                                                // Split modifiers, discounts and taxes are always
                                                                                                // inserted as new rows linked to the matched split
                                                                                                // row and the current item; existing rows are not
                                                                                                // looked up first.
                                                                                                if (splitInvoice.Modifiers != null)
                                                                                                {
                                                                                                    foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                                    {
                                                                                                        MobileSplitItemModifier mobileItemModifier = new MobileSplitItemModifier();
                                                                                                        mobileItemModifier.ModifierID = item.ModifierID;
                                                                                                        mobileItemModifier.Price = item.Price;
                                                                                                        mobileItemModifier.Modifier = item.Modifier;
                                                                                                        mobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                        mobileItemModifier.Quantity = item.Quantity;
                                                                                                        mobileItemModifier.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                        mobileItemModifier.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                        _ctxHis.MobileSplitItemModifier.Add(mobileItemModifier);
                                                                                                        _ctxHis.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (splitInvoice.ItemDiscounts != null)
                                                                                                {
                                                                                                    foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                                    {
                                                                                                        MobileSplitItemDiscount mobileItemDiscount = new MobileSplitItemDiscount();
                                                                                                        mobileItemDiscount.Discount = item.Discount;
                                                                                                        mobileItemDiscount.Price = item.Price;
                                                                                                        mobileItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                        mobileItemDiscount.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                        mobileItemDiscount.Amount = item.Amount;
                                                                                                        mobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                        mobileItemDiscount.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                        _ctxHis.MobileSplitItemDiscount.Add(mobileItemDiscount);
                                                                                                        _ctxHis.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (splitInvoice.ItemTax != null)
                                                                                                {
                                                                                                    foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                                    {
                                                                                                        MobileSplitItemTaxInvoice mobileItemTax = new MobileSplitItemTaxInvoice();
                                                                                                        mobileItemTax.TaxID = item.TaxId;
                                                                                                        mobileItemTax.TaxName = item.TaxName;
                                                                                                        mobileItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                        mobileItemTax.ItemId = objitemdetails.ItemId;
                                                                                                        mobileItemTax.IsActive = true;
                                                                                                        mobileItemTax.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                        mobileItemTax.Percentage = item.Percentage;
                                                                                                        mobileItemTax.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                        _ctxHis.MobileSplitItemTaxInvoice.Add(mobileItemTax);
                                                                                                        _ctxHis.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                // Every request-level split order discount is copied
                                                                                                // against the matched split row, so each split row
                                                                                                // found receives the complete list.
                                                                                                if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                                                {
                                                                                                    foreach (SplitOrderDiscount modifier in invoiceDetailRequest.SplitOrderDiscounts)
                                                                                                    {
                                                                                                        MobileSplitOrderDiscount mobileSplitOrderDiscount = new MobileSplitOrderDiscount()
                                                                                                        {
                                                                                                            Discount = modifier.Discount,
                                                                                                            Price = modifier.Price,
                                                                                                            InvoiceId = objInvoiceDetailsdata.Id,
                                                                                                            amount = modifier.Amount,
                                                                                                            dollarOrPercent = modifier.DollarOrPercent,
                                                                                                            SplitID = mobileItemSplitDetails.SplitID,
                                                                                                            ItemID = objitemdetails.ItemId
                                                                                                        };
                                                                                                        _ctxHis.MobileSplitOrderDiscount.Add(mobileSplitOrderDiscount);
                                                                                                        _ctxHis.SaveChanges();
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
                                                                    // Full payment by item: the split payment has
                                                                    // reached the request total. Items are updated as in
                                                                    // the partial case, with split entries matched by
                                                                    // ItemName, and afterwards every unpaid guest and
                                                                    // the table are marked paid.
                                                                    if (invoiceDetailRequest.Items != null)
                                                                    {
                                                                        foreach (MobileApp.Model.Items invoice in invoiceDetailRequest.Items)
                                                                        {
                                                                            MobileItemsDetails objitemdetails = _ctxHis.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == invoice.ItemId).FirstOrDefault();

                                                                            if (objitemdetails != null)
                                                                            {
                                                                                objitemdetails.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                                objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;

                                                                                objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                                objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                                objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                                objitemdetails.Amount = invoice.Amount ?? 0.00;
                                                                                objitemdetails.FoodAmount = invoice.FoodAmount ?? 0.00;
                                                                                objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount ?? 0.00;
                                                                                objitemdetails.IsActive = true;
                                                                                objitemdetails.CreatedDate = DateTime.Now;
                                                                                objitemdetails.Discount = invoice.Discount == null ? Convert.ToDecimal(0.00) : Convert.ToDecimal(invoice.Discount);
                                                                                objitemdetails.ItemODAmount = invoice.ItemODAmount ?? 0.00;
                                                                                objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                                _ctxHis.SaveChanges();

                                                                                if (objitemdetails.ItemId > 0)
                                                                                {
                                                                                    if (string.IsNullOrEmpty(ItemIds))
                                                                                    {
                                                                                        ItemIds += objitemdetails.ItemId;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        ItemIds += "," + objitemdetails.ItemId;
                                                                                    }
                                                                                }
                                                                                totalAmount += objitemdetails.Amount ?? 0.00;
                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    MobileItemsDetails objItem = _ctxHis.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                                    foreach (SplitItems objSplit in invoiceDetailRequest.SplitItems)
                                                                                    {
                                                                                        // Matches by ItemName rather than ItemId. If two
                                                                                        // items share a name, each of them pairs with the
                                                                                        // first split entry of that name.
                                                                                        if (objSplit.ItemName == objItem.ItemName)
                                                                                        {
                                                                                            splitItemDetails.ItemID = objItem.ItemId;
                                                                                            splitItemDetails.ItemName = objSplit.ItemName;
                                                                                            splitItemDetails.PaidQuantity = objSplit.Quantity;
                                                                                            splitItemDetails.PaidAmount = objSplit.Amount;
                                                                                            splitItemDetails.PaidItemTaxAmount = objSplit.ItemTaxAmount;
                                                                                            splitItemDetails.PaidDiscount = objSplit.Discount;
                                                                                            splitItemDetails.PaidItemODAmount = objSplit.ItemODAmount;
                                                                                            splitItemDetails.InvoiceId = objItem.InvoiceId;
                                                                                            splitItemDetails.FoodAmount = objSplit.FoodAmount;
                                                                                            splitItemDetails.IsInventoryItem = objItem.IsInventoryItem;
                                                                                            splitItemDetails.InventoryID = objItem.InventoryID;
                                                                                            splitItemDetails.IsRefunded = false;
                                                                                            splitItemDetails.LeftQuantityAfterRefund = objSplit.Quantity;
                                                                                            splitItemDetails.Category = objSplit.Category == null ? string.Empty : objSplit.Category;
                                                                                            _ctxHis.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                            _ctxHis.SaveChanges();

                                                                                            objSplit.ItemID = objItem.ItemId;
                                                                                            objSplit.SplitID = splitItemDetails.SplitID;
                                                                                            objSplit.LeftQuantityAfterSplit = objItem.Quantity != null ? (objItem.Quantity - objSplit.Quantity) ?? 0 : 0;
                                                                                            objSplit.LeftAmountAfterSplit = objItem.Amount != null ? (objItem.Amount - objSplit.Amount) ?? 0 : 0;
                                                                                            objSplit.RemainingItemDiscount = objItem.Discount != null ? (Convert.ToDouble(objItem.Discount) - objSplit.Discount) ?? 0 : 0;
                                                                                            objSplit.RemainingItemTaxAmount = objItem.ItemTaxAmount != null ? (objItem.ItemTaxAmount - objSplit.ItemTaxAmount) ?? 0 : 0;
                                                                                            objSplit.RemainingItemODAmount = objItem.ItemODAmount != null ? (objItem.ItemODAmount - objSplit.ItemODAmount) ?? 0 : 0;
                                                                                            invoice.LeftQuantityAfterSplit = (objSplit.LeftQuantityAfterSplit != 0) ? Convert.ToInt32(objSplit.LeftQuantityAfterSplit) : (objItem.Quantity ?? 0);
                                                                                            invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                            invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                            _processPymentResponseData.PaidSubtotalAmount += splitItemDetails.PaidAmount ?? 0.00;
                                                                                            if (objSplit.SplitID > 0)
                                                                                            {
                                                                                                if (string.IsNullOrEmpty(SplitItemIds))
                                                                                                {
                                                                                                    SplitItemIds += objSplit.SplitID;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    SplitItemIds += "," + objSplit.SplitID;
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
                                                                                        MobileItemModifier mobileItemModifier = _ctxHis.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                        if (mobileItemModifier != null)
                                                                                        {
                                                                                            mobileItemModifier.ModifierID = item.ModifierID;
                                                                                            mobileItemModifier.Price = item.Price;
                                                                                            mobileItemModifier.Modifier = item.Modifier;
                                                                                            mobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                            mobileItemModifier.Quantity = item.Quantity;
                                                                                            mobileItemModifier.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                            _ctxHis.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                if (invoice.ItemDiscounts != null)
                                                                                {
                                                                                    foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                                    {
                                                                                        MobileItemDiscount mobileItemDiscount = _ctxHis.MobileItemDiscount.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                        if (mobileItemDiscount != null)
                                                                                        {
                                                                                            mobileItemDiscount.Discount = item.Discount;
                                                                                            mobileItemDiscount.Price = item.Price;
                                                                                            mobileItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                            mobileItemDiscount.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                            mobileItemDiscount.amount = item.Amount;
                                                                                            mobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                            mobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                            _ctxHis.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                if (invoice.ItemTax != null)
                                                                                {
                                                                                    foreach (ItemTax item in invoice.ItemTax)
                                                                                    {
                                                                                        MobileItemTaxInvoice mobileItemTax = _ctxHis.MobileItemTaxInvoice.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                        if (mobileItemTax != null)
                                                                                        {
                                                                                            mobileItemTax.TaxId = item.TaxId;
                                                                                            mobileItemTax.TaxName = item.TaxName;
                                                                                            mobileItemTax.TaxValue = item.TaxValue;
                                                                                            mobileItemTax.ItemId = objitemdetails.ItemId;
                                                                                            mobileItemTax.IsActive = true;
                                                                                            mobileItemTax.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                            mobileItemTax.Percentage = item.Percentage;
                                                                                            _ctxHis.SaveChanges();
                                                                                        }
                                                                                    }
                                                                                }
                                                                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                                                {
                                                                                    foreach (SplitItems splitInvoice in invoiceDetailRequest.SplitItems)
                                                                                    {
                                                                                        // Looks up the split row by the current item's id
                                                                                        // rather than by the split entry's ItemId, so the
                                                                                        // attachments follow the item being processed.
                                                                                        MobileItemSplitDetails mobileItemSplitDetails = _ctxHis.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                                                        if (splitInvoice != null)
                                                                                        {
                                                                                            splitInvoice.ItemID = invoice.ItemId;
                                                                                            splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                            splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                            splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                            splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                            splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(invoice.Quantity);
                                                                                            splitInvoice.Amount = splitInvoice.Amount == null ? 0.00 : splitInvoice.Amount;
                                                                                            splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.00 : splitInvoice.FoodAmount;
                                                                                            splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.00 : splitInvoice.ItemTaxAmount;
                                                                                            splitInvoice.Discount = splitInvoice.Discount == null ? 0.00 : Convert.ToDouble(splitInvoice.Discount);
                                                                                            splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.00 : splitInvoice.ItemODAmount;
                                                                                            splitInvoice.IsRefunded = false;
                                                                                            if (mobileItemSplitDetails != null)
                                                                                            {
                                                                                                if (splitInvoice.Modifiers != null)
                                                                                                {
                                                                                                    foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                                    {
                                                                                                        MobileSplitItemModifier mobileItemModifier = new MobileSplitItemModifier();
                                                                                                        mobileItemModifier.ModifierID = item.ModifierID;
                                                                                                        mobileItemModifier.Price = item.Price;
                                                                                                        mobileItemModifier.Modifier = item.Modifier;
                                                                                                        mobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                        mobileItemModifier.Quantity = item.Quantity;
                                                                                                        mobileItemModifier.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                        mobileItemModifier.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                        _ctxHis.MobileSplitItemModifier.Add(mobileItemModifier);
                                                                                                        _ctxHis.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (splitInvoice.ItemDiscounts != null)
                                                                                                {
                                                                                                    foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                                    {
                                                                                                        MobileSplitItemDiscount mobileItemDiscount = new MobileSplitItemDiscount();
                                                                                                        mobileItemDiscount.Discount = item.Discount;
                                                                                                        mobileItemDiscount.Price = item.Price;
                                                                                                        mobileItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                        mobileItemDiscount.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                        mobileItemDiscount.Amount = item.Amount;
                                                                                                        mobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                        mobileItemDiscount.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                        _ctxHis.MobileSplitItemDiscount.Add(mobileItemDiscount);
                                                                                                        _ctxHis.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (splitInvoice.ItemTax != null)
                                                                                                {
                                                                                                    foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                                    {
                                                                                                        MobileSplitItemTaxInvoice mobileItemTax = new MobileSplitItemTaxInvoice();
                                                                                                        mobileItemTax.TaxID = item.TaxId;
                                                                                                        mobileItemTax.TaxName = item.TaxName;
                                                                                                        mobileItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                        mobileItemTax.ItemId = objitemdetails.ItemId;
                                                                                                        mobileItemTax.IsActive = true;
                                                                                                        mobileItemTax.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                        mobileItemTax.Percentage = item.Percentage;
                                                                                                        mobileItemTax.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                        _ctxHis.MobileSplitItemTaxInvoice.Add(mobileItemTax);
                                                                                                        _ctxHis.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                                if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                                                {
                                                                                                    foreach (SplitOrderDiscount modifier in invoiceDetailRequest.SplitOrderDiscounts)
                                                                                                    {
                                                                                                        MobileSplitOrderDiscount mobileSplitOrderDiscount = new MobileSplitOrderDiscount()
                                                                                                        {
                                                                                                            Discount = modifier.Discount,
                                                                                                            Price = modifier.Price,
                                                                                                            InvoiceId = objInvoiceDetailsdata.Id,
                                                                                                            amount = modifier.Amount,
                                                                                                            dollarOrPercent = modifier.DollarOrPercent,
                                                                                                            SplitID = mobileItemSplitDetails.SplitID,
                                                                                                            ItemID = objitemdetails.ItemId
                                                                                                        };
                                                                                                        _ctxHis.MobileSplitOrderDiscount.Add(mobileSplitOrderDiscount);
                                                                                                        _ctxHis.SaveChanges();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // After the item loop, every active, unreleased,
                                                                    // unpaid guest is marked paid and the table is
                                                                    // marked fully paid. This runs even when Items is
                                                                    // null.
                                                                    List<GuestDetails> objGuest = _ctxHis.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                                                    if (objGuest != null)
                                                                    {
                                                                        foreach (GuestDetails guest in objGuest)
                                                                        {
                                                                            guest.IsPaid = true;
                                                                            _ctxHis.SaveChanges();
                                                                        }
                                                                        chkTable.IsFullPaid = true;
                                                                        _ctxHis.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Guest splitting needs GuestDetails. Without it
                                                            // nothing on the table changes, although the payment
                                                            // itself is still recorded below.
                                                            if (invoiceDetailRequest.IsSplitByGuest == true)
                                                            {
                                                                if (invoiceDetailRequest.GuestDetails != null)
                                                                {
                                                                    // Partial guest payment: only the guests flagged
                                                                    // IsPaid in the request are marked paid. The table's
                                                                    // IsFullPaid is left as it is.
                                                                    if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount)
                                                                    {
                                                                        foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                GuestDetails objGuest = _ctxHis.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (objGuest != null)
                                                                                {
                                                                                    objGuest.IsPaid = true;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // The guest payment reached the total: the flagged
                                                                        // guests are marked paid and the table is set fully
                                                                        // paid. Guests not flagged keep their state, unlike
                                                                        // the non-split full payment, which marks every
                                                                        // unpaid guest.
                                                                        foreach (GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                                                        {
                                                                            if (objGuestData.IsPaid == true)
                                                                            {
                                                                                GuestDetails objGuest = _ctxHis.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                                                if (objGuest != null)
                                                                                {
                                                                                    objGuest.IsPaid = true;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        chkTable.IsFullPaid = true;
                                                                        _ctxHis.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Returns at once, so the payment row, the invoice
                                                        // totals and the mail response below are all
                                                        // skipped.
                                                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                                                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        return response;
                                                    }
                                                }
                                                else
                                                {
                                                    // Non-table orders update items only when Items is
                                                    // present. Which path runs depends on whether other
                                                    // invoices name this invoice as their
                                                    // Parent_InvoiceNumber.
                                                    if (invoiceDetailRequest.Items != null)
                                                    {
                                                        // When child invoices exist, a path runs that keeps
                                                        // the stored quantities instead of the request's
                                                        // quantities and writes no split rows.
                                                        List<InvoiceDetails> objInvoiceDetails = _ctxHis.InvoiceDetails.Where(x => x.Parent_InvoiceNumber == invoiceNumberStr).ToList();
                                                        if (objInvoiceDetails != null && objInvoiceDetails.Count > 0)
                                                        {
                                                            foreach (MobileApp.Model.Items item in invoiceDetailRequest.Items)
                                                            {
                                                                MobileItemsDetails objItemDetails = _ctxHis.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == item.ItemId).FirstOrDefault();
                                                                if (objItemDetails != null)
                                                                {
                                                                    if (objInvoiceDetails != null && objInvoiceDetails.Count > 0)
                                                                    {
                                                                        List<MobileItemsDetails> objMobileItems = _ctxHis.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id).ToList();
                                                                        // Finds a stored item of this invoice with the same
                                                                        // name, which may be the row itself. Its Quantity
                                                                        // and LeftQuantityAfterRefund are copied onto the
                                                                        // request item and its inventory fields onto the
                                                                        // row, so the row's Quantity does not change on this
                                                                        // path.
                                                                        MobileItemsDetails objBackupItem = objMobileItems.Where(x => x.ItemName == objItemDetails.ItemName).FirstOrDefault();
                                                                        if (objBackupItem != null)
                                                                        {
                                                                            item.Quantity = objBackupItem.Quantity == null ? 0: objBackupItem.Quantity;
                                                                            item.LeftQuantityAfterRefund = Convert.ToInt32(objBackupItem.LeftQuantityAfterRefund);
                                                                            objItemDetails.InvoiceId = objInvoiceDetailsdata.Id;
                                                                            objItemDetails.InventoryID = objBackupItem.InventoryID;
                                                                            objItemDetails.IsInventoryItem = objBackupItem.IsInventoryItem;

                                                                            objItemDetails.Category = item.Category == null ? string.Empty : item.Category;
                                                                            objItemDetails.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
                                                                            objItemDetails.Amount = item.Amount ?? 0.00;
                                                                            objItemDetails.FoodAmount = item.FoodAmount ?? 0.00;
                                                                            objItemDetails.ItemTaxAmount = item.ItemTaxAmount ?? 0.00;
                                                                            objItemDetails.IsActive = true;
                                                                            objItemDetails.CreatedDate = DateTime.Now;
                                                                            objItemDetails.Discount = item.Discount == null ? Convert.ToDecimal(0.00) : Convert.ToDecimal(item.Discount);
                                                                            objItemDetails.ItemODAmount = item.ItemODAmount ?? 0.00;
                                                                            objItemDetails.IsRefunded = item.IsRefunded;
                                                                            _ctxHis.SaveChanges();

                                                                            // As in the other paths, positive ItemIds go into
                                                                            // the comma list and every amount is added to
                                                                            // totalAmount.
                                                                            if (objItemDetails.ItemId > 0)
                                                                            {
                                                                                if (string.IsNullOrEmpty(ItemIds))
                                                                                {
                                                                                    ItemIds += objItemDetails.ItemId;
                                                                                }
                                                                                else
                                                                                {
                                                                                    ItemIds += "," + objItemDetails.ItemId;
                                                                                }
                                                                            }
                                                                            totalAmount += objItemDetails.Amount ?? 0.00;
                                                                            _ctxHis.SaveChanges();


                                                                            MobileApp.Model.Items _items = new MobileApp.Model.Items()
                                                                            {
                                                                                ItemId = item.ItemId,
                                                                                ItemName = item.ItemName,
                                                                                Amount = item.Amount == null ? 0.00 : item.Amount,
                                                                                FoodAmount = item.Amount == null ? 0.00 : item.FoodAmount,
                                                                                Quantity = item.Quantity == null ? 0 : item.Quantity,
                                                                                ItemTaxAmount = item.ItemTaxAmount == null ? 0.00 : item.ItemTaxAmount,
                                                                                ItemODAmount = item.ItemODAmount == null ? 0.00 : item.ItemODAmount,
                                                                                IsRefunded = item.IsRefunded,
                                                                                LeftQuantityAfterRefund = item.LeftQuantityAfterRefund,
                                                                                IsInventoryItem = item.IsInventoryItem,
                                                                                Category = item.Category == null ? string.Empty : item.Category,
                                                                                Discount = item.Discount == null ? Convert.ToDecimal(0) : item.Discount
                                                                            };
                                                                            // Collects a copy of the request item in listitems.
                                                                            listitems.Add(_items);
                                                                        }
                                                                        // Modifier, discount and tax rows are again updated
                                                                        // only when a stored row already matches this
                                                                        // invoice and item.
                                                                        if (item.Modifiers != null)
                                                                        {
                                                                            foreach (ItemModifier itemModifier in item.Modifiers)
                                                                            {
                                                                                MobileItemModifier mobileItemModifier = _ctxHis.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == item.ItemId && x.Modifier == itemModifier.Modifier).FirstOrDefault();
                                                                                if (mobileItemModifier != null)
                                                                                {
                                                                                    mobileItemModifier.ModifierID = itemModifier.ID;
                                                                                    mobileItemModifier.Price = itemModifier.Price;
                                                                                    mobileItemModifier.Modifier = itemModifier.Modifier;
                                                                                    mobileItemModifier.ItemId = item.ItemId;
                                                                                    mobileItemModifier.Quantity = itemModifier.Quantity;
                                                                                    mobileItemModifier.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (item.ItemDiscounts != null)
                                                                        {
                                                                            foreach (ItemDiscount itemDiscount in item.ItemDiscounts)
                                                                            {
                                                                                MobileItemDiscount mobileItemDiscount = _ctxHis.MobileItemDiscount.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == item.ItemId && x.Discount == itemDiscount.Discount).FirstOrDefault();
                                                                                if (mobileItemDiscount != null)
                                                                                {
                                                                                    mobileItemDiscount.Discount = itemDiscount.Discount;
                                                                                    mobileItemDiscount.Price = itemDiscount.Price;
                                                                                    mobileItemDiscount.ItemId = item.ItemId;
                                                                                    mobileItemDiscount.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                    mobileItemDiscount.amount = itemDiscount.Amount;
                                                                                    mobileItemDiscount.dollarOrPercent = itemDiscount.DollarOrPercent;
                                                                                    mobileItemDiscount.CustomDiscount = itemDiscount.CustomDiscount;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (item.ItemTax != null)
                                                                        {
                                                                            foreach (ItemTax itemTaxes in item.ItemTax)
                                                                            {
                                                                                MobileItemTaxInvoice mobileItemTax = _ctxHis.MobileItemTaxInvoice.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == item.ItemId && x.TaxId == itemTaxes.TaxId).FirstOrDefault();
                                                                                if (mobileItemTax != null)
                                                                                {
                                                                                    mobileItemTax.TaxId = itemTaxes.TaxId;
                                                                                    mobileItemTax.TaxName = itemTaxes.TaxName;
                                                                                    mobileItemTax.TaxValue = itemTaxes.TaxValue;
                                                                                    mobileItemTax.ItemId = item.ItemId;
                                                                                    mobileItemTax.IsActive = true;
                                                                                    mobileItemTax.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                    mobileItemTax.Percentage = itemTaxes.Percentage;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // No child invoices: the same item update as in the
                                                            // table paths, with split entries matched by
                                                            // ItemName. SplitItems only has to be non-null here,
                                                            // so an empty list simply matches nothing.
                                                            if (invoiceDetailRequest.Items != null)
                                                            {
                                                                foreach (MobileApp.Model.Items invoice in invoiceDetailRequest.Items)
                                                                {
                                                                    MobileItemsDetails objitemdetails = _ctxHis.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == invoice.ItemId).FirstOrDefault();

                                                                    if (objitemdetails != null)
                                                                    {
                                                                        objitemdetails.InvoiceId = objInvoiceDetailsdata.Id;
                                                                        objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                        objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;

                                                                        objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                        objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                        objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                        objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                        objitemdetails.Amount = invoice.Amount ?? 0.00;
                                                                        objitemdetails.FoodAmount = invoice.FoodAmount ?? 0.00;
                                                                        objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount ?? 0.00;
                                                                        objitemdetails.IsActive = true;
                                                                        objitemdetails.CreatedDate = DateTime.Now;
                                                                        objitemdetails.Discount = invoice.Discount == null ? Convert.ToDecimal(0.00) : Convert.ToDecimal(invoice.Discount);
                                                                        objitemdetails.ItemODAmount = invoice.ItemODAmount ?? 0.00;
                                                                        objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                        _ctxHis.SaveChanges();

                                                                        if (objitemdetails.ItemId > 0)
                                                                        {
                                                                            if (string.IsNullOrEmpty(ItemIds))
                                                                            {
                                                                                ItemIds += objitemdetails.ItemId;
                                                                            }
                                                                            else
                                                                            {
                                                                                ItemIds += "," + objitemdetails.ItemId;
                                                                            }
                                                                        }
                                                                        totalAmount += objitemdetails.Amount ?? 0.00;

                                                                        if (invoiceDetailRequest.SplitItems != null)
                                                                        {
                                                                            MobileItemsDetails objItem = _ctxHis.MobileItemsDetails.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId).FirstOrDefault();
                                                                            foreach (SplitItems objSplit in invoiceDetailRequest.SplitItems)
                                                                            {
                                                                                if (objSplit.ItemName == objItem.ItemName)
                                                                                {
                                                                                    splitItemDetails.ItemID = objItem.ItemId;
                                                                                    splitItemDetails.ItemName = objSplit.ItemName;
                                                                                    splitItemDetails.PaidQuantity = objSplit.Quantity;
                                                                                    splitItemDetails.PaidAmount = objSplit.Amount;
                                                                                    splitItemDetails.PaidItemTaxAmount = objSplit.ItemTaxAmount;
                                                                                    splitItemDetails.PaidDiscount = objSplit.Discount;
                                                                                    splitItemDetails.PaidItemODAmount = objSplit.ItemODAmount;
                                                                                    splitItemDetails.InvoiceId = objItem.InvoiceId;
                                                                                    splitItemDetails.FoodAmount = objSplit.FoodAmount;
                                                                                    splitItemDetails.IsInventoryItem = objItem.IsInventoryItem;
                                                                                    splitItemDetails.InventoryID = objItem.InventoryID;
                                                                                    splitItemDetails.IsRefunded = false;
                                                                                    splitItemDetails.LeftQuantityAfterRefund = objSplit.Quantity;
                                                                                    splitItemDetails.Category = objSplit.Category == null ? string.Empty : objSplit.Category;
                                                                                    // Only this path stores the request's PaidTaxAmount
                                                                                    // and PaidODAmount on the split row. Those stored
                                                                                    // values are what the payment summary later adds up
                                                                                    // for each payment.
                                                                                    splitItemDetails.PaidTaxAmount = invoiceDetailRequest.PaidTaxAmount;
                                                                                    splitItemDetails.PaidODAmount = invoiceDetailRequest.PaidODAmount;
                                                                                    _ctxHis.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                    _ctxHis.SaveChanges();

                                                                                    objSplit.ItemID = objItem.ItemId;
                                                                                    objSplit.SplitID = splitItemDetails.SplitID;
                                                                                    objSplit.LeftQuantityAfterSplit = objItem.Quantity != null ? (objItem.Quantity - objSplit.Quantity) ?? 0 : 0;
                                                                                    objSplit.LeftAmountAfterSplit = objItem.Amount != null ? (objItem.Amount - objSplit.Amount) ?? 0 : 0;
                                                                                    objSplit.RemainingItemDiscount = objItem.Discount != null ? (Convert.ToDouble(objItem.Discount) - objSplit.Discount) ?? 0 : 0;
                                                                                    objSplit.RemainingItemTaxAmount = objItem.ItemTaxAmount != null ? (objItem.ItemTaxAmount - objSplit.ItemTaxAmount) ?? 0 : 0;
                                                                                    objSplit.RemainingItemODAmount = objItem.ItemODAmount != null ? (objItem.ItemODAmount - objSplit.ItemODAmount) ?? 0 : 0;
                                                                                    invoice.LeftQuantityAfterSplit = (objSplit.LeftQuantityAfterSplit != 0) ? Convert.ToInt32(objSplit.LeftQuantityAfterSplit) : (objItem.Quantity ?? 0);
                                                                                    invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                    invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                    _processPymentResponseData.PaidSubtotalAmount += splitItemDetails.PaidAmount ?? 0.00;
                                                                                    if (objSplit.SplitID > 0)
                                                                                    {
                                                                                        if (string.IsNullOrEmpty(SplitItemIds))
                                                                                        {
                                                                                            SplitItemIds += objSplit.SplitID;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            SplitItemIds += "," + objSplit.SplitID;
                                                                                        }
                                                                                    }
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                        // Stored modifier, discount and tax rows for the
                                                                        // item are refreshed from the request; entries with
                                                                        // no matching row are skipped.
                                                                        if (invoice.Modifiers != null)
                                                                        {
                                                                            foreach (ItemModifier item in invoice.Modifiers)
                                                                            {
                                                                                MobileItemModifier mobileItemModifier = _ctxHis.MobileItemModifier.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                                                                if (mobileItemModifier != null)
                                                                                {
                                                                                    mobileItemModifier.ModifierID = item.ModifierID;
                                                                                    mobileItemModifier.Price = item.Price;
                                                                                    mobileItemModifier.Modifier = item.Modifier;
                                                                                    mobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                    mobileItemModifier.Quantity = item.Quantity;
                                                                                    mobileItemModifier.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (invoice.ItemDiscounts != null)
                                                                        {
                                                                            foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                            {
                                                                                MobileItemDiscount mobileItemDiscount = _ctxHis.MobileItemDiscount.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                                if (mobileItemDiscount != null)
                                                                                {
                                                                                    mobileItemDiscount.Discount = item.Discount;
                                                                                    mobileItemDiscount.Price = item.Price;
                                                                                    mobileItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                    mobileItemDiscount.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                    mobileItemDiscount.amount = item.Amount;
                                                                                    mobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                    mobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (invoice.ItemTax != null)
                                                                        {
                                                                            foreach (ItemTax item in invoice.ItemTax)
                                                                            {
                                                                                MobileItemTaxInvoice mobileItemTax = _ctxHis.MobileItemTaxInvoice.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                                if (mobileItemTax != null)
                                                                                {
                                                                                    mobileItemTax.TaxId = item.TaxId;
                                                                                    mobileItemTax.TaxName = item.TaxName;
                                                                                    mobileItemTax.TaxValue = item.TaxValue;
                                                                                    mobileItemTax.ItemId = objitemdetails.ItemId;
                                                                                    mobileItemTax.IsActive = true;
                                                                                    mobileItemTax.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                    mobileItemTax.Percentage = item.Percentage;
                                                                                    _ctxHis.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        // Split children are attached as in the table paths,
                                                                        // but only to the split row created for this item in
                                                                        // this iteration.
                                                                        if (invoiceDetailRequest.SplitItems != null)
                                                                        {
                                                                            foreach (SplitItems splitInvoice in invoiceDetailRequest.SplitItems)
                                                                            {
                                                                                MobileItemSplitDetails mobileItemSplitDetails = _ctxHis.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                                                if (splitInvoice != null)
                                                                                {
                                                                                    splitInvoice.ItemID = invoice.ItemId;
                                                                                    splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                    splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                    splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                    splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                    splitInvoice.LeftQuantityAfterRefund = Convert.ToInt32(invoice.Quantity);
                                                                                    splitInvoice.Amount = splitInvoice.Amount == null ? 0.00 : splitInvoice.Amount;
                                                                                    splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0.00 : splitInvoice.FoodAmount;
                                                                                    splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0.00 : splitInvoice.ItemTaxAmount;
                                                                                    splitInvoice.Discount = splitInvoice.Discount == null ? 0.00 : Convert.ToDouble(splitInvoice.Discount);
                                                                                    splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0.00 : splitInvoice.ItemODAmount;
                                                                                    splitInvoice.IsRefunded = false;
                                                                                    if (mobileItemSplitDetails != null)
                                                                                    {
                                                                                        if (splitInvoice.Modifiers != null)
                                                                                        {
                                                                                            foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                            {
                                                                                                MobileSplitItemModifier mobileItemModifier = new MobileSplitItemModifier();
                                                                                                mobileItemModifier.ModifierID = item.ModifierID;
                                                                                                mobileItemModifier.Price = item.Price;
                                                                                                mobileItemModifier.Modifier = item.Modifier;
                                                                                                mobileItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                mobileItemModifier.Quantity = item.Quantity;
                                                                                                mobileItemModifier.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                mobileItemModifier.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                _ctxHis.MobileSplitItemModifier.Add(mobileItemModifier);
                                                                                                _ctxHis.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        if (splitInvoice.ItemDiscounts != null)
                                                                                        {
                                                                                            foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                            {
                                                                                                MobileSplitItemDiscount mobileItemDiscount = new MobileSplitItemDiscount();
                                                                                                mobileItemDiscount.Discount = item.Discount;
                                                                                                mobileItemDiscount.Price = item.Price;
                                                                                                mobileItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                mobileItemDiscount.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                mobileItemDiscount.Amount = item.Amount;
                                                                                                mobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                mobileItemDiscount.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                _ctxHis.MobileSplitItemDiscount.Add(mobileItemDiscount);
                                                                                                _ctxHis.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        if (splitInvoice.ItemTax != null)
                                                                                        {
                                                                                            foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                            {
                                                                                                MobileSplitItemTaxInvoice mobileItemTax = new MobileSplitItemTaxInvoice();
                                                                                                mobileItemTax.TaxID = item.TaxId;
                                                                                                mobileItemTax.TaxName = item.TaxName;
                                                                                                mobileItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                mobileItemTax.ItemId = objitemdetails.ItemId;
                                                                                                mobileItemTax.IsActive = true;
                                                                                                mobileItemTax.InvoiceId = objInvoiceDetailsdata.Id;
                                                                                                mobileItemTax.Percentage = item.Percentage;
                                                                                                mobileItemTax.SplitID = mobileItemSplitDetails.SplitID;
                                                                                                _ctxHis.MobileSplitItemTaxInvoice.Add(mobileItemTax);
                                                                                                _ctxHis.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                                        {
                                                                                            foreach (SplitOrderDiscount modifier in invoiceDetailRequest.SplitOrderDiscounts)
                                                                                            {
                                                                                                MobileSplitOrderDiscount mobileSplitOrderDiscount = new MobileSplitOrderDiscount()
                                                                                                {
                                                                                                    Discount = modifier.Discount,
                                                                                                    Price = modifier.Price,
                                                                                                    InvoiceId = objInvoiceDetailsdata.Id,
                                                                                                    amount = modifier.Amount,
                                                                                                    dollarOrPercent = modifier.DollarOrPercent,
                                                                                                    SplitID = mobileItemSplitDetails.SplitID,
                                                                                                    ItemID = objitemdetails.ItemId
                                                                                                };
                                                                                                _ctxHis.MobileSplitOrderDiscount.Add(mobileSplitOrderDiscount);
                                                                                                _ctxHis.SaveChanges();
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
                                                }

                                                // From here the payment itself is recorded. Every
                                                // order path reaches this point unless it returned
                                                // early.
                                                success = MessageLog.Success.ToString();

                                                mobilePaymentDetail.OrderNumber = invoiceDetailRequest.InvoiceNumber;
                                                // TenderType is stored in lower case. A null
                                                // TenderType throws here and ends in the inner catch
                                                // with InvoiceNotGenerated, after the item and guest
                                                // updates have already been saved.
                                                mobilePaymentDetail.TenderType = invoiceDetailRequest.TenderType.ToLower();
                                                mobilePaymentDetail.AmountTender = invoiceDetailRequest.AmountTender;
                                                mobilePaymentDetail.AmountChanges = invoiceDetailRequest.AmountChanges;

                                                // This payment's own amount is stored as a decimal.
                                                // PaymentMode is fixed to the check-scan constant,
                                                // and PaymentStatus is the Success text.
                                                mobilePaymentDetail.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                                                mobilePaymentDetail.CreatedDate = DateTime.UtcNow;
                                                mobilePaymentDetail.CreatedOn = objEmail.UserId;
                                                mobilePaymentDetail.Parent_UserID = Parent_UserID;
                                                mobilePaymentDetail.IsSubUser = Convert.ToBoolean(objEmail.IsSubUser);
                                                mobilePaymentDetail.ReceiptNumber = tempReceiptNo;
                                                mobilePaymentDetail.PaymentStatus = success;
                                                mobilePaymentDetail.TipAmount = invoiceDetailRequest.TipAmount ?? 0;
                                                mobilePaymentDetail.PaymentMode = MobileAppStaticValue.ChequeScan;
                                                mobilePaymentDetail.OrderDiscount = Convert.ToDecimal(invoiceDetailRequest.Discount);
                                                mobilePaymentDetail.TaxAmount = invoiceDetailRequest.TaxAmount;
                                                mobilePaymentDetail.PayingTaxPerTranscation = invoiceDetailRequest.PayingTaxPerTranscation;
                                                mobilePaymentDetail.OrderType = invoiceDetailRequest.OrderType;
                                                mobilePaymentDetail.ItemIds = ItemIds;
                                                mobilePaymentDetail.SplitItemIds = SplitItemIds;
                                                // The payment row is linked to the deposit row only
                                                // when one was found; otherwise MrdcId is left
                                                // unset.
                                                if (MrdcId != 0)
                                                {
                                                    mobilePaymentDetail.MrdcId = MrdcId;
                                                }
                                                mobilePaymentDetail.ReceiptShortUrl = receiptUrl;
                                                // The register check sets the register fields. A
                                                // false result gives the unassigned register id with
                                                // IsSubmittedToRegister true; a true result gives
                                                // the default register id with it false.
                                                IsUnassignedReq = objDLDetails.chkUnassignedEmployeeToRegister(_ctxHis, Convert.ToInt32(mobilePaymentDetail.CreatedOn), objEmail.IsOwner.GetValueOrDefault(), Parent_UserID);
                                                if (!IsUnassignedReq)
                                                {
                                                    mobilePaymentDetail.RegisterId = MobileAppStaticValue.UnAssignRegisterId;
                                                    mobilePaymentDetail.IsSubmittedToRegister = true;
                                                }
                                                else
                                                {
                                                    mobilePaymentDetail.RegisterId = MobileAppStaticValue.RegisterId;
                                                    mobilePaymentDetail.IsSubmittedToRegister = false;
                                                }
                                                _ctxHis.MobilePaymentDetail.Add(mobilePaymentDetail);
                                                _ctxHis.SaveChanges();

                                                // Reloads the invoice by number. Within this context
                                                // it is the same tracked entity that was loaded at
                                                // the start.
                                                objInvoiceDetailsdata = _ctxHis.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumberStr).FirstOrDefault();
                                                objInvoiceDetailsdata.TotalAmount = invoiceDetailRequest.TotalAmount;
                                                // PaidAmount becomes the earlier successful payments
                                                // plus this one: 40 already paid plus 25 now gives
                                                // 65. TotalAmount, Discount and TaxAmount are taken
                                                // from the request and overwrite the stored values.
                                                objInvoiceDetailsdata.PaidAmount = Convert.ToDecimal(paidAmount + Convert.ToDouble(invoiceDetailRequest.PaidAmount));
                                                objInvoiceDetailsdata.Discount = Convert.ToDecimal(invoiceDetailRequest.Discount);
                                                objInvoiceDetailsdata.TaxAmount = invoiceDetailRequest.TaxAmount;
                                                if (!string.IsNullOrEmpty(BatchReference))
                                                {
                                                    objInvoiceDetailsdata.TransactionId = BatchReference;
                                                }
                                                if (invoiceDetailRequest.ActualTotalAmount != null && invoiceDetailRequest.ActualTotalAmount != 0.00)
                                                {
                                                    objInvoiceDetailsdata.ActualTotalAmount = invoiceDetailRequest.ActualTotalAmount;
                                                }
                                                else
                                                {
                                                    objInvoiceDetailsdata.ActualTotalAmount = Convert.ToDouble(objInvoiceDetailsdata.ActualTotalAmount);
                                                }
                                                // Compares the total taken from the request with the
                                                // new paid total. Total 100 with 65 paid leaves the
                                                // invoice Due. Paid 100 or more marks it Success and
                                                // sets TotalAmountPaid. Table orders then log the
                                                // matching full or partial action with this
                                                // payment's amount.
                                                if (Convert.ToDouble(objInvoiceDetailsdata.TotalAmount) <= Convert.ToDouble(objInvoiceDetailsdata.PaidAmount))
                                                {
                                                    objInvoiceDetailsdata.PaymentStatus = MessageLog.Success.ToString();
                                                    objInvoiceDetailsdata.TotalAmountPaid = true;
                                                    if (invoiceDetailRequest.IsTableOrder)
                                                    {
                                                        // table log
                                                        objTableLog.APIName = "Generate Invoice";
                                                        objTableLog.TableId = invoiceDetailRequest.TableId;
                                                        objTableLog.ActionId = MobileAppStaticValue.FullAmountPayment;
                                                        objTableLog.TableName = objInvoiceDetailsdata.TableName;
                                                        objTableLog.EmployeeName = employeeName;
                                                        objTableLog.TableLogId = 0;
                                                        objTableLog.Amount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                                                        // TableLogs.SetLog runs before the invoice changes
                                                        // are saved by the SaveChanges below.
                                                        TableLogs.SetLog(objTableLog);
                                                    }
                                                }
                                                else
                                                {
                                                    objInvoiceDetailsdata.PaymentStatus = MessageLog.Due.ToString();
                                                    objInvoiceDetailsdata.TotalAmountPaid = false;
                                                    if (invoiceDetailRequest.IsTableOrder)
                                                    {
                                                        // table log
                                                        objTableLog.APIName = "Generate Invoice";
                                                        objTableLog.TableId = invoiceDetailRequest.TableId;
                                                        objTableLog.ActionId = MobileAppStaticValue.PartialPayment;
                                                        objTableLog.TableName = objInvoiceDetailsdata.TableName;
                                                        objTableLog.EmployeeName = employeeName;
                                                        objTableLog.TableLogId = 0;
                                                        objTableLog.Amount = Convert.ToDecimal(invoiceDetailRequest.PaidAmount);
                                                        TableLogs.SetLog(objTableLog);
                                                    }
                                                }
                                                _ctxHis.SaveChanges();

                                                // When order discounts were sent, the list is
                                                // replaced by the rows stored for this invoice, so
                                                // the response carries their database ids. A null
                                                // list stays null.
                                                if (invoiceDetailRequest.OrderDiscounts != null)
                                                {
                                                    invoiceDetailRequest.OrderDiscounts = _ctxHis.MobileOrderDiscount.Where(x => x.InvoiceId == objInvoiceDetailsdata.Id).Select(x => new MobileApp.Model.OrderDiscount { ID = x.ID, Discount = x.Discount, Price = x.Price, Amount = x.amount, DollarOrPercent = x.dollarOrPercent, InvoiceId = x.InvoiceId }).ToList();
                                                }

                                                // paymentData comes from the stored-procedure helper
                                                // and covers every payment on this invoice,
                                                // including the row just added. It is used for both
                                                // the mail body and the response.
                                                paymentData = objDLDetails.GetPaymentDetailByUSP(invoiceNumberStr, _ctxHis);

                                                // The receipt logo flag comes from the owner's
                                                // receipt configuration and is false when there is
                                                // none.
                                                var receiptConfig = _ctxHis.ReceiptConfiguration.Where(x => x.UserID == objInvoiceDetailsdata.Parent_UserID).FirstOrDefault();
                                                if (receiptConfig != null)
                                                {
                                                    isReceiptLogoFlagEnable = receiptConfig.IsReceiptLogoFlagEnable;
                                                }
                                                else
                                                {
                                                    isReceiptLogoFlagEnable = false;
                                                }

                                                _processPymentResponseData.PaymentDetails = paymentData;

                                                // Rebuilds the split details for each payment. Each
                                                // payment's SplitItemIds is split on commas, and
                                                // each id that matches a split row adds one
                                                // SplitItems entry with its modifiers, discounts and
                                                // taxes.
                                                if (_processPymentResponseData.PaymentDetails != null)
                                                {
                                                    foreach (PaymentDetail objPayment in _processPymentResponseData.PaymentDetails)
                                                    {
                                                        double? paidSubtotalAmount = 0.00;
                                                        double? paidODAmount = 0.00;
                                                        double? paidTaxAmount = 0.00;

                                                        if (objPayment.SplitItemIds != null)
                                                        {
                                                            String[] Ids = objPayment.SplitItemIds.Split(',');
                                                            if (Ids.Length > 0)
                                                            {
                                                                List<Model.SplitItems> arraysplit = new List<Model.SplitItems>();
                                                                for (int i = 0; i < Ids.Length; i++)
                                                                {
                                                                    int SplID;
                                                                    // A non-numeric id becomes 0 and is looked up as
                                                                    // such. When no split row has that id, the entry is
                                                                    // skipped.
                                                                    if (!Int32.TryParse(Ids[i], out SplID))
                                                                    {
                                                                        SplID = 0;
                                                                    }
                                                                    MobileItemSplitDetails objSplitPayment = _ctxHis.MobileItemSplitDetails.Where(x => x.SplitID == SplID).FirstOrDefault();
                                                                    if (objSplitPayment != null)
                                                                    {
                                                                        // The item row is matched by ItemId alone. It
                                                                        // supplies the food amount, refund state, category,
                                                                        // inventory flag and the quantity used for
                                                                        // LeftQuantityAfterSplit.
                                                                        MobileItemsDetails objMobileSplitItem = _ctxHis.MobileItemsDetails.Where(x => x.ItemId == objSplitPayment.ItemID).FirstOrDefault();
                                                                        Model.SplitItems splitInvoice = new Model.SplitItems()
                                                                        {
                                                                            ItemID = objSplitPayment.ItemID,
                                                                            ItemName = objSplitPayment.ItemName,
                                                                            Amount = objSplitPayment.PaidAmount == null ? 0.00 : objSplitPayment.PaidAmount,
                                                                            FoodAmount = objMobileSplitItem.FoodAmount == null ? 0.00 : objMobileSplitItem.FoodAmount,
                                                                            Quantity = objSplitPayment.PaidQuantity,
                                                                            ItemODAmount = objSplitPayment.PaidItemODAmount,
                                                                            ItemTaxAmount = objSplitPayment.PaidItemTaxAmount,
                                                                            IsRefunded = objMobileSplitItem.IsRefunded,
                                                                            IsInventoryItem = objMobileSplitItem.IsInventoryItem,
                                                                            Category = objMobileSplitItem.Category == null ? string.Empty : objMobileSplitItem.Category,
                                                                            LeftQuantityAfterRefund = objMobileSplitItem.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(objMobileSplitItem.LeftQuantityAfterRefund),
                                                                            Discount = objSplitPayment.PaidDiscount,
                                                                            Modifiers = objDLDetails.GetSplitItemModifiersByID(objSplitPayment.SplitID, objInvoiceDetailsdata.Id, _ctxHis),
                                                                            ItemDiscounts = objDLDetails.GetSplitItemDiscountByID(objSplitPayment.SplitID, objInvoiceDetailsdata.Id, _ctxHis),
                                                                            ItemTax = objDLDetails.GetSplitItemTaxInvoiceByID(objSplitPayment.SplitID, objInvoiceDetailsdata.Id, _ctxHis),
                                                                            LeftQuantityAfterSplit = objMobileSplitItem.Quantity != null ? (objMobileSplitItem.Quantity - objSplitPayment.PaidQuantity) ?? 0 : 0,
                                                                            SplitID = SplID,
                                                                            PaidTaxAmount = objSplitPayment.PaidTaxAmount,
                                                                            PaidODAmount = objSplitPayment.PaidODAmount
                                                                        };
                                                                        arraysplit.Add(splitInvoice);
                                                                        // The sums use nullable doubles, so a null
                                                                        // PaidTaxAmount or PaidODAmount on any split row
                                                                        // makes that total null for the payment. For
                                                                        // example, 1.5 followed by null gives null.
                                                                        paidTaxAmount += splitInvoice.PaidTaxAmount;
                                                                        paidODAmount += splitInvoice.PaidODAmount;
                                                                        paidSubtotalAmount += splitInvoice.Amount;
                                                                        // Split Order discount for Payment modal
                                                                        List<MobileSplitOrderDiscount> mobileOrdeDiscount = _ctxHis.MobileSplitOrderDiscount.Where(x => x.SplitID == SplID).ToList();
                                                                        if (mobileOrdeDiscount != null && mobileOrdeDiscount.Count > 0)
                                                                        {
                                                                            // SplitOrderDiscounts is overwritten for each split
                                                                            // id that has rows, so the payment ends up with the
                                                                            // list from the last such split.
                                                                            objPayment.SplitOrderDiscounts = mobileOrdeDiscount.Select(x => new MobileApp.Model.SplitOrderDiscount() { Discount = x.Discount, Price = x.Price, InvoiceId = x.InvoiceId, Amount = x.amount, DollarOrPercent = x.dollarOrPercent, ItemId = x.ItemID.GetValueOrDefault(), SplitId = x.SplitID.GetValueOrDefault() }).ToList();
                                                                        }
                                                                    }
                                                                }
                                                                // The per-payment totals and the split list are set
                                                                // only for payments that have SplitItemIds. Other
                                                                // payments keep the values returned by the helper.
                                                                objPayment.PaidODAmount = paidODAmount;
                                                                objPayment.PaidTaxAmount = paidTaxAmount;
                                                                objPayment.PaidSubtotalAmount = paidSubtotalAmount;
                                                                objPayment.SplitItems = arraysplit;
                                                            }
                                                        }
                                                    }
                                                }

                                                objInvoiceDetailsdata.IssueDate = objInvoiceDetailsdata.IssueDate;
                                                objInvoiceDetailsdata.ActualTotalAmount = objInvoiceDetailsdata.ActualTotalAmount;
                                                transactionResponseModel = objDLDetails.GetTransactionDetail(Convert.ToInt32(loggedInUserName));
                                                ErrorLogging.LogInfo("Send response for Mailer Body:");
                                                // The mail body gets the reloaded invoice, merchant,
                                                // customer, the request's items, the tender type,
                                                // the payment list and both flags. Nothing here
                                                // sends the mail; the body is passed on to the
                                                // response builder.
                                                string mailerBody = objDLDetails.PopulateMailerBody(objInvoiceDetailsdata, MerchantInfo, invoiceDetailRequest.CustomerInfo, invoiceDetailRequest.Items, invoiceDetailRequest.TenderType, transactionResponseModel, paymentData, isFullPayment, isReceiptLogoFlagEnable, null, null);
                                                ErrorLogging.LogInfo("Final Response:");
                                                // GenerateResponseForMail builds the base response.
                                                // The assignments that follow overwrite its split
                                                // and amount fields with values worked out in this
                                                // call.
                                                response = objDLDetails.GenerateResponseForMail(objInvoiceDetailsdata, invoiceDetailRequest.Items, MerchantInfo, mailerBody, language, transactionResponseModel, invoiceDetailRequest.OrderDiscounts, paymentData, isFullPayment, AppName, "");
                                                response.ResponseData.SplitItems = invoiceDetailRequest.SplitItems;
                                                response.ResponseData.PaymentDetails = _processPymentResponseData.PaymentDetails;
                                                response.ResponseData.PaidODAmount = invoiceDetailRequest.PaidODAmount;
                                                response.ResponseData.PaidTaxAmount = invoiceDetailRequest.PaidTaxAmount;
                                                response.ResponseData.PaidSubtotalAmount = _processPymentResponseData.PaidSubtotalAmount;
                                                // PaidItemAmount is the paid split subtotal plus the
                                                // request's PaidTaxAmount minus its PaidODAmount.
                                                // For example, 25 + 2 − 3 gives 24.
                                                response.ResponseData.PaidItemAmount = _processPymentResponseData.PaidSubtotalAmount + response.ResponseData.PaidTaxAmount - response.ResponseData.PaidODAmount;
                                                // RemainingSplitItemAmount is the sum of item
                                                // amounts written in this call minus the paid split
                                                // subtotal. Items of 30 and 20 with 25 paid leave
                                                // 25.
                                                response.ResponseData.RemainingSplitItemAmount = totalAmount - _processPymentResponseData.PaidSubtotalAmount;
                                                response.Message = GenericHandler.GetResourceValue("CheckSubmitted", language);
                                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                response.Status = GenericHandler.GetResourceValue("Success", language);

                                            }
                                            else
                                            {
                                                // Descriptions containing the amount-mismatch or
                                                // already-submitted markers get localized messages.
                                                // Any other description is passed through exactly as
                                                // the service returned it. StatusCode carries the
                                                // reply's ErrorStatus rather than the local failed
                                                // code.
                                                if (objMRDCResponse.StatusDescription.Contains(MobileAppStaticValue.AmountNotMatch))
                                                {
                                                    response.Message = GenericHandler.GetResourceValue("CheckAmountNotMatch", language);
                                                }
                                                else if (objMRDCResponse.StatusDescription.Contains(MobileAppStaticValue.CheckAlreadySubmitted))
                                                {
                                                    response.Message = GenericHandler.GetResourceValue("CheckAlreadySubmitted", language);
                                                }
                                                else
                                                {
                                                    response.Message = objMRDCResponse.StatusDescription;
                                                }
                                                response.StatusCode = objMRDCResponse.ErrorStatus;
                                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                            }
                                        }
                                        else
                                        {
                                            // This branch handles replies without the success code
                                            // or without an ItemReference, using the same message
                                            // mapping. It reads StatusDescription and ErrorStatus
                                            // straight from the reply.
                                            if (objMRDCResponse.StatusDescription.Contains(MobileAppStaticValue.AmountNotMatch))
                                            {
                                                response.Message = GenericHandler.GetResourceValue("CheckAmountNotMatch", language);
                                            }
                                            else if (objMRDCResponse.StatusDescription.Contains(MobileAppStaticValue.CheckAlreadySubmitted))
                                            {
                                                response.Message = GenericHandler.GetResourceValue("CheckAlreadySubmitted", language);
                                            }
                                            else
                                            {
                                                response.Message = objMRDCResponse.StatusDescription;
                                            }
                                            response.StatusCode = objMRDCResponse.ErrorStatus;
                                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                                        }
                                    }
                                }
                                else
                                {
                                    // No user row matched, so nothing is submitted or written.
                                    response.Message = GenericHandler.GetResourceValue("invalidUser", language);
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                                }
                            }
                            else
                            {
                                // Earlier successful payments already cover the invoice total, so
                                // no deposit is attempted.
                                response.Message = GenericHandler.GetResourceValue("PaymentCompleted", language);
                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                            }
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Logs the error and reports InvoiceNotGenerated. Rows saved before the
                        // exception, such as items, guests, splits or the payment row, are not
                        // rolled back, and a deposit already submitted is not reversed here.
                        ErrorLogging.LogError(ex);
                        response.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                    }

                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as creating or disposing the
                // context, and reports the same InvoiceNotGenerated failure.
                response.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(ex);
            }
            // Every path without an early return ends here. The response holds whichever status,
            // code and message its branch set last.
            return response;
        }
        #endregion
    }
}
