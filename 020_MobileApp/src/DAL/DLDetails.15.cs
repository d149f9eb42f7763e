/*
 * Assembles the full sale-history detail for one invoice number, as seen by a logged-in merchant
 * or sub-user, and returns it inside a CashSaleResponseList with a localized status.
 * GetSaleHistoryDetail resolves the account and its language, loads the invoice header rows
 * through a stored procedure, then builds the item lines along one of several paths: refunded
 * items for a refund tender, guest groups and table data for table orders, and per-item
 * split-payment figures whose paid tax and order-discount totals are subtracted from invoice-wide
 * totals. It then maps the first header row into the response and attaches transaction, surcharge,
 * gift card, discount and payment rows, masking card numbers and filling fields per tender type.
 * Paid, remaining and tip amounts and a receipt URL are derived last. Any exception is logged and
 * produces the same failed response used when no sale is found.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Data.Entity.Infrastructure;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using System.Data.Entity;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Sales
        /// <summary>
        /// Returns Status Failed with the SaleDetailNotFound message when the header query finds no
        /// rows or when anything throws. Otherwise Status is Success and ResponseData holds the
        /// first header row plus the item, guest, table, split, discount and payment data attached
        /// below. The request object is changed in place: its ReceiptNumber is overwritten before
        /// the header query and read again when the receipt URL is built at the end, so callers see
        /// the changed value after the call.
        /// </summary>
        public CashSaleResponseList GetSaleHistoryDetail(CashSaleRequest cashSaleRequest)
        {
            // Filled only after the account lookup returns a row; the failure paths, including the
            // catch block, look up their status text with whatever value this holds at that
            // moment.
            string Language = string.Empty;
            // The single result object; every branch, including the catch block, writes its status
            // into it, and it is the only value returned.
            CashSaleResponseList invoiceDetails = new CashSaleResponseList();
            CashReceiptResponseData cashReceiptResponseData = new CashReceiptResponseData();
            // Assigned nowhere below; guest data travels in guestItemsGroup instead.
            List<GuestData> guestItemDetails = new List<GuestData>();
            TransactionResponseModel transactionResponse = new TransactionResponseModel();
            // Base path for signature images. ImagePath is built as this setting followed by the
            // invoice number, the SignatureImage sub-directory and the stored file name, so a
            // setting of B/, invoice INV1 and file s.png give B/INV1/SignatureImage/s.png.
            String bucketPath = System.Configuration.ConfigurationManager.AppSettings["BucketPath"];
            // Inserted between the invoice number and the image file name when ImagePath is built
            // in the header mapping.
            string SubDirectory = "/SignatureImage";
            // Replaced by GetMerchantDetails before use; it supplies the merchant time zone for
            // IssueDate and payment dates and the AutoHostTime used for the auto-close time.
            MerchantInfo objMerchantInfo = new MerchantInfo();
            // TotalTax and TotalDiscount end up as invoice-wide item tax and item OD amount minus
            // the paid portions, reported as RemainingTaxAmount and RemainingDiscount.
            // TotalItemSplitAmount is assigned rather than added to, so it holds the paid amount
            // of the last split-paid item processed and is reported as PaidSubtotalAmount. All
            // three stay 0 for refunds and for table orders that are not split payments.
            double TotalDiscount = 0, TotalTax = 0,TotalItemSplitAmount=0;
            // Running totals of paid tax and paid OD amount built by the split-payment loops; they
            // are reported as PaidTaxAmount and PaidODAmount with a null mapped to 0.
            double? TotalOrderPaidTax = 0, TotalOrderPaidDiscount = 0;
            // Item lines for the response. They are filled by the refund branch or by the
            // split-payment loops; guest-split and plain table orders leave this empty and carry
            // their items per guest instead.
            List<Items> items = new List<Items>();
            // One entry per split-paid item that has split rows, holding the summed paid figures
            // for that item; attached to ResponseData as SplitItems.
            List<SplitItems> splitItem = new List<SplitItems>();
            // Active guests of the invoice with their own item lists, filled only on table orders;
            // they are attached to the response with whole-table guests first.
            List<GuestData> guestItemsGroup = new List<GuestData>();
            // Created here rather than only for table orders, so it is never null when attached to
            // the response; for non-table orders it carries default field values.
            TableHistoryDetailResponse objTable = new TableHistoryDetailResponse();
            // Total number of item lines across all guests, filled by the guest branches and
            // reported as GuestItemsCount.
            int TotalGuestItemsCount = 0;
            // Owner id passed to the header stored procedure: the parent account for a sub-user,
            // the user's own id otherwise.
            int fromUserId = 0;

            // Any exception raised anywhere below, including in helper calls, is caught once at
            // the end and turned into a failed response.
            try
            {
                // One context serves every query in the method and is disposed when the using
                // block ends; helpers that receive db as an argument run their queries on this
                // same context.
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Resolves the logged-in user name and parent id to an account row; its
                    // UserId, IsSubUser and Parent_UserId drive the language, the owner id and the
                    // merchant details.
                    var obj = db.usp_MultipleMobileMerchantIdByEmailId(cashSaleRequest.LoggedInUserName, cashSaleRequest.ParentUserId).FirstOrDefault();
                    // The language is resolved only when an account row came back, using the row's
                    // UserId and sub-user flag.
                    if (!object.Equals(obj, null))
                    {
                        Language = GetUserLanguage(Convert.ToInt32(obj.UserId), Convert.ToBoolean(obj.IsSubUser));
                    }

                    // Example: a sub-user with UserId 12 and Parent_UserId 5 gives 5, a main
                    // account with UserId 5 gives 5, and a null id on the chosen side collapses to
                    // 0 through default(int).
                    fromUserId = obj.IsSubUser == true ? obj.Parent_UserId ?? default(int) : obj.UserId ?? default(int);
                    // Set from the first header row below and used as the key for guest, item,
                    // split, modifier, discount and tax lookups.
                    int invoiceId = 0;
                    // The stored procedure receives a single space as the receipt number instead
                    // of the caller's value. Because a single space is not null or empty, the
                    // receipt URL built at the end always takes the branch that appends an encoded
                    // receipt number.
                    cashSaleRequest.ReceiptNumber = " ";
                    //get sales information
                    List<usp_GetMobileSalesDetailByInvoice_Result> lstInvoiceDetails = db.usp_GetMobileSalesDetailByInvoice(cashSaleRequest.InvoiceNumber, cashSaleRequest.TenderType, fromUserId, cashSaleRequest.ReceiptNumber).ToList();
                    // No header rows means the invoice number, tender type and owner combination
                    // matched nothing; the method returns at once with the failed status and the
                    // SaleDetailNotFound message.
                    if (lstInvoiceDetails.Count == 0)
                    {
                        invoiceDetails.Status = GenericHandler.GetResourceValue("Failed", Language);
                        invoiceDetails.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        invoiceDetails.Message = GenericHandler.GetResourceValue("SaleDetailNotFound", Language);
                        return invoiceDetails;
                    }
                    else
                    {
                        if (!object.Equals(lstInvoiceDetails, null) && lstInvoiceDetails.Count > 0)
                        {
                            // The header row's Id is the invoice key shared by GuestDetails,
                            // MobileItemsDetails, the modifier, discount and tax helpers, and the
                            // order-discount tables.
                            invoiceId = lstInvoiceDetails.FirstOrDefault().Id;
                        }
                    }

                    //for refund
                    if (lstInvoiceDetails.FirstOrDefault().TenderType.ToLower().Equals(MessageLog.Refund.ToString().ToLower()))
                    {
                        // Refund path, chosen when the first header row's TenderType equals the
                        // MessageLog.Refund name ignoring case. The row's RefundedItemId string is
                        // handed unchanged to usp_GetMobileItemList, and its result becomes the
                        // item list. No guest, table or split data is built on this path, so the
                        // remaining and paid tax and discount totals stay 0.
                        string refundedItemIds = lstInvoiceDetails.FirstOrDefault().RefundedItemId;
                        // Amounts are rounded to two decimals by formatting with 0.00 and parsing
                        // back, so 3.456 becomes 3.46. Modifiers, item discounts and item taxes
                        // come from helpers keyed by item id and invoice id. Null category and
                        // null left-after-refund quantity become an empty string and 0.
                        items = db.usp_GetMobileItemList(refundedItemIds).Select(x => new Items
                        {
                            ItemId = x.ItemId,
                            ItemName = x.ItemName,
                            Amount = Convert.ToDouble(string.Format("{0:0.00}", x.Amount)),
                            FoodAmount = Convert.ToDouble(string.Format("{0:0.00}", x.FoodAmount)),
                            Quantity = Convert.ToInt32(x.Quantity),
                            ItemTaxAmount = Convert.ToDouble(string.Format("{0:0.00}", x.ItemTaxAmount)),
                            Category = x.Category == null ? string.Empty : x.Category,
                            Discount = x.Discount ?? 0,
                            IsRefunded = x.IsRefunded,
                            Modifiers = GetItemModifiers(x.ItemId, invoiceId),
                            LeftQuantityAfterRefund = x.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(x.LeftQuantityAfterRefund),
                            ItemDiscounts = GetItemDiscount(x.ItemId, invoiceId),
                            ItemTax = GetItemTaxInvoice(x.ItemId, invoiceId),
                            PrintedItemQuantity = x.ItemPrintedQuantity == null ? 0 : x.ItemPrintedQuantity,
                            IsInventoryItem = x.IsInventoryItem,
                        }).ToList();
                    }
                    else
                    {
                        // Non-refund path. The invoice row found by number decides between table
                        // handling and the plain item list; unlike the later lookup, this one does
                        // not filter out deleted invoices.
                        var invoiceData = db.InvoiceDetails.Where(x => x.InvoiceNumber == cashSaleRequest.InvoiceNumber).FirstOrDefault();
                        // Table orders build table data and, depending on the split flags, guest
                        // groups or split-payment item lines; other orders go straight to the item
                        // and split-payment handling below.
                        if (invoiceData.IsTableOrder)
                        {
                            // A null TableId converts to 0 and skips the table section entirely,
                            // so such a table order ends with no items, guests or table data.
                            int tblId = Convert.ToInt32(invoiceData.TableId);
                            // table history
                            if (tblId > 0)
                            {
                                // Serves only as a gate for the check below; every field copied
                                // into the response comes from tblDetailsByID.
                                TableDetails objTableDetails = new TableDetails();
                                var tblDetailsByID = db.TableDetails.Where(x => x.Id == tblId).FirstOrDefault();
                                // A table that belongs to a seating group is accepted even if it
                                // is marked deleted; a table outside any seating group is accepted
                                // only when it is not deleted.
                                if (tblDetailsByID != null && tblDetailsByID.SeatingGroupId != null)
                                {
                                    objTableDetails = db.TableDetails.Where(x => x.Id == tblId).FirstOrDefault();
                                }
                                else if (tblDetailsByID != null)
                                {
                                    // When this finds nothing, because the table is deleted, the
                                    // gate below fails and the whole table and guest section is
                                    // skipped.
                                    objTableDetails = db.TableDetails.Where(x => x.Id == tblId && x.IsDeleted == false).FirstOrDefault();
                                }
                                // Both checks must pass before table data, guests or split items
                                // are built for a table order.
                                if (tblDetailsByID != null && objTableDetails != null)
                                {
                                    // Copies the stored table row field by field into the response
                                    // shape.
                                    objTable.Id = tblId;
                                    objTable.TableNumber = tblDetailsByID.TableName;
                                    objTable.IsFullPaid = tblDetailsByID.IsFullPaid;
                                    objTable.Update_Capacity = tblDetailsByID.Update_Capacity;
                                    objTable.Capacity = tblDetailsByID.Capacity;
                                    objTable.IsAssigned = tblDetailsByID.IsAssigned;
                                    objTable.IsActive = tblDetailsByID.IsActive;
                                    objTable.AssignedTo = tblDetailsByID.AssignedTo;
                                    objTable.MerchantId = tblDetailsByID.MerchantId;
                                    objTable.IsSubUser = tblDetailsByID.IsSubUser;
                                    objTable.SeatingGroupId = tblDetailsByID.SeatingGroupId;
                                    objTable.IsDeleted = tblDetailsByID.IsDeleted;
                                    objTable.Parent_UserId = tblDetailsByID.Parent_UserId;
                                    objTable.UserId = tblDetailsByID.UserId;
                                    objTable.CreatedBy = tblDetailsByID.CreatedBy;
                                    // Convert.ToString formats the dates with the current culture;
                                    // a null date becomes an empty string.
                                    objTable.CreatedDate = Convert.ToString(tblDetailsByID.CreatedDate);
                                    objTable.ModifiedDate = Convert.ToString(tblDetailsByID.ModifiedDate);
                                    cashReceiptResponseData.TableData = objTable;
                                    // Three table variants follow. Split-by-guest and plain table
                                    // orders build only guest groups. Split-payment orders build
                                    // guest groups and also per-item split-payment figures.
                                    // Guest-split is tested first, so an invoice flagged both ways
                                    // is handled as split by guest.
                                    if (invoiceData.IsSplitByGuest)
                                    {
                                        // Only active guests of this invoice take part; inactive
                                        // guests are left out of the groups and of the item count.
                                        var getGuests = db.GuestDetails.Where(x => x.InvoiceId == invoiceId && x.IsActive == true).ToList();
                                        if (getGuests != null && getGuests.Count > 0)
                                        {
                                            // Each guest carries its own item list from
                                            // GetItemDetailsByTableGuest, keyed by the guest's
                                            // invoice id (0 when null) and the guest id passed as
                                            // a string.
                                            guestItemsGroup = getGuests.Select(guest => new GuestData()
                                            {
                                                GuestName = guest.GuestName,
                                                GuestId = guest.Id,
                                                InvoiceId = guest.InvoiceId.GetValueOrDefault(),
                                                IsWholeTable = guest.IsWholeTable,
                                                Items = GetItemDetailsByTableGuest(guest.InvoiceId.GetValueOrDefault(), Convert.ToString(guest.Id)),
                                                IsPaid = guest.IsPaid,
                                                IsPayForItems = guest.IsPayForItem

                                            }).ToList();
                                            if (guestItemsGroup != null && guestItemsGroup.Count > 0)
                                            {
                                                // Counts item lines per guest and adds the counts,
                                                // whatever the currentItemCount values hold.
                                                // Example: two guests with 2 and 3 item lines give
                                                // 5.
                                                TotalGuestItemsCount = guestItemsGroup.Select(x => x.Items.Select(y => y.currentItemCount).Count()).Sum();
                                            }
                                        }
                                    }
                                    else if (invoiceData.IsSplitPayment)
                                    {
                                        // Builds the same active-guest grouping as the guest-split
                                        // branch before the split-payment figures are worked out.
                                        var getGuests = db.GuestDetails.Where(x => x.InvoiceId == invoiceId && x.IsActive == true).ToList();
                                        if (getGuests != null && getGuests.Count > 0)
                                        {
                                            // Items per guest are fetched the same way as in the
                                            // guest-split branch.
                                            guestItemsGroup = getGuests.Select(guest => new GuestData()
                                            {
                                                GuestName = guest.GuestName,
                                                GuestId = guest.Id,
                                                InvoiceId = guest.InvoiceId.GetValueOrDefault(),
                                                IsWholeTable = guest.IsWholeTable,
                                                Items = GetItemDetailsByTableGuest(guest.InvoiceId.GetValueOrDefault(), Convert.ToString(guest.Id)),
                                                IsPaid = guest.IsPaid,
                                                IsPayForItems = guest.IsPayForItem

                                            }).ToList();
                                            if (guestItemsGroup != null && guestItemsGroup.Count > 0)
                                            {
                                                // Item lines are counted per guest and summed, as in
                                                // the guest-split branch.
                                                TotalGuestItemsCount = guestItemsGroup.Select(x => x.Items.Select(y => y.currentItemCount).Count()).Sum();
                                            }
                                        }
                                        // All item rows of the invoice. Each is turned into an
                                        // item line, and split-paid items also get a SplitItems
                                        // entry with their paid totals.
                                        var splitItemDetails = db.MobileItemsDetails.Where(x => x.InvoiceId == invoiceId).ToList();
                                        if (splitItemDetails != null && splitItemDetails.Count > 0)
                                        {
                                            // Invoice-wide totals of item tax and item OD amount;
                                            // LINQ Sum over nullable values skips nulls. Paid
                                            // totals are subtracted from these once the loop ends.
                                            var totalTax = splitItemDetails.Sum(x => x.ItemTaxAmount).GetValueOrDefault();
                                            var totalODAmount = splitItemDetails.Sum(x => x.ItemODAmount).GetValueOrDefault();
                                            foreach (var item in splitItemDetails)
                                            {
                                                // Items flagged for split payment look up their
                                                // split rows; other items are listed at full value
                                                // in the else branch.
                                                if (item.IsSplitItemPayment)
                                                {
                                                    // Split rows are matched on ItemID alone, with no
                                                    // invoice filter.
                                                    var allSplitPaymentDetails = db.MobileItemSplitDetails.Where(x => x.ItemID == item.ItemId).ToList();
                                                    if (allSplitPaymentDetails != null && allSplitPaymentDetails.Count > 0)
                                                    {
                                                        // Paid quantity, amount, item tax, item OD amount
                                                        // and discount are summed over every split row,
                                                        // while PaidODAmount and PaidTaxAmount come from the
                                                        // first split row only. Example: item tax 2.00 with
                                                        // split rows paying 0.50 and 0.30 gives a paid tax
                                                        // of 0.80 and a remaining item tax of 1.20; quantity
                                                        // 4 with 1 paid gives 3 left after the split.
                                                        var totalPaidQty = allSplitPaymentDetails.Sum(x => x.PaidQuantity).GetValueOrDefault();
                                                        var totalPaidAmount = allSplitPaymentDetails.Sum(x => x.PaidAmount).GetValueOrDefault();
                                                        var totalPaidTaxAmount = allSplitPaymentDetails.Sum(x => x.PaidItemTaxAmount).GetValueOrDefault();
                                                        var totalPaidODAmount = allSplitPaymentDetails.Sum(x => x.PaidItemODAmount).GetValueOrDefault();
                                                        var totalPaidDiscount = allSplitPaymentDetails.Sum(x => x.PaidDiscount).GetValueOrDefault();
                                                        var paidODAmount = allSplitPaymentDetails.Select(x => x.PaidODAmount).FirstOrDefault();
                                                        var paidTaxAmount = allSplitPaymentDetails.Select(x => x.PaidTaxAmount).FirstOrDefault();
                                                        // Split-paid tax and OD amounts add onto the running
                                                        // order totals that later give the remaining tax and
                                                        // discount.
                                                        TotalOrderPaidTax = (TotalOrderPaidTax + totalPaidTaxAmount);
                                                        TotalOrderPaidDiscount = (TotalOrderPaidDiscount + totalPaidODAmount);
                                                        // Assigned rather than added to, so after the loop
                                                        // this holds the paid amount of the last split-paid
                                                        // item processed.
                                                        TotalItemSplitAmount = totalPaidAmount;
                                                        //Items
                                                        items.Add(new Items
                                                        {
                                                            ItemId = item.ItemId,
                                                            ItemName = item.ItemName,
                                                            Amount = item.Amount == null? 0d: item.Amount,
                                                            FoodAmount = item.Amount == null ? 0d : item.FoodAmount,
                                                            Quantity = item.Quantity == null ? 0 : item.Quantity,
                                                            ItemTaxAmount =  item.ItemTaxAmount == null? 0d : item.ItemTaxAmount,
                                                            ItemODAmount = item.ItemODAmount == null? 0d:item.ItemODAmount,
                                                            IsRefunded = item.IsRefunded,
                                                            LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                                            IsInventoryItem = item.IsInventoryItem,
                                                            Category = item.Category == null ? string.Empty : item.Category,
                                                            Discount = item.Discount ?? 0,
                                                            Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                                            Label = item.Label == null ? string.Empty : item.Label,
                                                            ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                                            ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                                            RemainingItemODAmount =  item.ItemODAmount == null? 0d : (item.ItemODAmount - totalPaidODAmount).GetValueOrDefault(),
                                                            RemainingItemTaxAmount =  item.ItemTaxAmount == null? 0d : (item.ItemTaxAmount-totalPaidTaxAmount).GetValueOrDefault(),
                                                            PrintedItemQuantity = item.ItemPrintedQuantity == null ? 0 : item.ItemPrintedQuantity,
                                                            LeftQuantityAfterSplit = item.Quantity == null ? 0 : (item.Quantity - totalPaidQty).GetValueOrDefault(),
                                                            IsSplitItemPayment = item.IsSplitItemPayment,
                                                            PaidItemODAmount = totalPaidODAmount,
                                                            PaidItemTaxAmount = totalPaidTaxAmount
                                                        });

                                                        //SplitItems
                                                        splitItem.Add(new SplitItems
                                                        {
                                                            ItemID = item.ItemId,
                                                            ItemName = item.ItemName,
                                                            Amount = item.Amount == null? 0d : item.Amount,
                                                            FoodAmount = item.Amount == null ? 0d : item.FoodAmount,
                                                            Quantity = totalPaidQty,
                                                            ItemODAmount = totalPaidODAmount,
                                                            ItemTaxAmount = totalPaidTaxAmount,
                                                            RemainingItemODAmount = item.ItemODAmount == null? 0d :(item.ItemODAmount - totalPaidODAmount).GetValueOrDefault(),
                                                            RemainingItemTaxAmount =  item.ItemTaxAmount == null? 0d : (item.ItemTaxAmount - totalPaidTaxAmount).GetValueOrDefault(),
                                                            IsRefunded = item.IsRefunded,
                                                            IsInventoryItem = item.IsInventoryItem,
                                                            Category = item.Category == null ? string.Empty : item.Category,
                                                            LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                                            Discount = totalPaidDiscount,
                                                            Modifiers = GetSplitItemModifiers(item.ItemId, invoiceId, db),
                                                            ItemDiscounts = GetSplitItemDiscount(item.ItemId, invoiceId, db),
                                                            ItemTax = GetSplitItemTaxInvoice(item.ItemId, invoiceId, db),
                                                            LeftQuantityAfterSplit = item.Quantity == null ? 0 : (item.Quantity - totalPaidQty).GetValueOrDefault(),
                                                            PaidODAmount = paidODAmount,
                                                            PaidTaxAmount = paidTaxAmount,
                                                        });
                                                    }
                                                    else
                                                    {
                                                        // A split-flagged item that has no split rows yet is
                                                        // listed at full value, with remaining amounts equal
                                                        // to its own tax and OD amount, and gets no
                                                        // SplitItems entry.
                                                        items.Add(new Items
                                                        {
                                                            ItemId = item.ItemId,
                                                            ItemName = item.ItemName,
                                                            Amount = item.Amount == null? 0d : item.Amount,
                                                            FoodAmount = item.Amount == null ? 0d : item.FoodAmount,
                                                            Quantity = item.Quantity == null ? 0 : item.Quantity,
                                                            ItemTaxAmount =  item.ItemTaxAmount == null? 0d : item.ItemTaxAmount,
                                                            ItemODAmount = item.ItemODAmount == null? 0d : item.ItemODAmount,
                                                            IsRefunded = item.IsRefunded,
                                                            LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                                            IsInventoryItem = item.IsInventoryItem,
                                                            Label = item.Label == null ? string.Empty : item.Label,
                                                            Category = item.Category == null ? string.Empty : item.Category,
                                                            Discount = item.Discount ?? 0,
                                                            Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                                            ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                                            ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                                            RemainingItemODAmount = item.ItemODAmount == null? 0d : item.ItemODAmount,
                                                            PrintedItemQuantity = item.ItemPrintedQuantity == null ? 0 : item.ItemPrintedQuantity,
                                                            RemainingItemTaxAmount = item.ItemTaxAmount == null? 0d : item.ItemTaxAmount,
                                                            LeftQuantityAfterSplit = item.Quantity == null ? 0 : item.Quantity.GetValueOrDefault(),
                                                            IsSplitItemPayment = item.IsSplitItemPayment
                                                        });
                                                        // Adds the current sum over every item already in
                                                        // the list that is neither refunded nor
                                                        // split-flagged. The item just added is
                                                        // split-flagged, so it is excluded; the sum covers
                                                        // earlier non-split items.
                                                        TotalOrderPaidTax = TotalOrderPaidTax + Convert.ToDouble(items.Where(x => !x.IsRefunded && !x.IsSplitItemPayment).Sum(x => x.ItemTaxAmount));
                                                        TotalOrderPaidDiscount = TotalOrderPaidDiscount + Convert.ToDouble(items.Where(x => !x.IsRefunded && !x.IsSplitItemPayment).Sum(x => x.ItemODAmount));
                                                    }
                                                }
                                                else
                                                {
                                                    // A normal item is listed with its remaining tax and
                                                    // OD amount equal to its full amounts and its
                                                    // left-after-split quantity equal to its quantity.
                                                    items.Add(new Items
                                                    {
                                                        ItemId = item.ItemId,
                                                        ItemName = item.ItemName,
                                                        Amount = item.Amount == null? 0d : item.Amount,
                                                        FoodAmount = item.Amount == null ? 0d : item.FoodAmount,
                                                        Quantity = item.Quantity == null ? 0 : item.Quantity,
                                                        ItemTaxAmount = item.ItemTaxAmount == null? 0d : item.ItemTaxAmount,
                                                        ItemODAmount =  item.ItemODAmount == null? 0d:item.ItemODAmount,
                                                        IsRefunded = item.IsRefunded,
                                                        LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                                        IsInventoryItem = item.IsInventoryItem,
                                                        Label = item.Label == null ? string.Empty : item.Label,
                                                        Category = item.Category == null ? string.Empty : item.Category,
                                                        Discount = item.Discount ?? 0,
                                                        Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                                        ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                                        PrintedItemQuantity = item.ItemPrintedQuantity,
                                                        ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                                        RemainingItemODAmount = item.ItemODAmount == null? 0d : item.ItemODAmount,
                                                        RemainingItemTaxAmount = item.ItemTaxAmount == null? 0d : item.ItemTaxAmount,
                                                        LeftQuantityAfterSplit = item.Quantity == null ? 0 : item.Quantity.GetValueOrDefault(),
                                                        IsSplitItemPayment = item.IsSplitItemPayment
                                                    });

                                                    // Assignment, not addition: the totals become the
                                                    // sum over all non-refunded, non-split items added
                                                    // so far, so amounts added by earlier split items
                                                    // are replaced, while later split items add on top.
                                                    // Example: a split item paying tax 0.50, then a
                                                    // normal item with tax 1.00, leaves the total at
                                                    // 1.00.
                                                    TotalOrderPaidTax = Convert.ToDouble(items.Where(x => !x.IsRefunded && !x.IsSplitItemPayment).Sum(x => x.ItemTaxAmount));
                                                    TotalOrderPaidDiscount = Convert.ToDouble(items.Where(x => !x.IsRefunded && !x.IsSplitItemPayment).Sum(x => x.ItemODAmount));
                                                }
                                            }
                                            // Remaining order tax and OD amount are the
                                            // invoice-wide totals minus the paid totals. Example:
                                            // item taxes summing to 3.00 with 1.00 counted as paid
                                            // give a RemainingTaxAmount of 2.00.
                                            TotalTax = (totalTax - TotalOrderPaidTax).GetValueOrDefault();
                                            TotalDiscount = (totalODAmount - TotalOrderPaidDiscount).GetValueOrDefault();
                                        }
                                    }
                                    else
                                    {
                                        // A plain table order, neither split by guest nor split
                                        // payment, gets only the active-guest grouping and no item
                                        // lines.
                                        var getGuests = db.GuestDetails.Where(x => x.InvoiceId == invoiceId && x.IsActive == true).ToList();
                                        if (getGuests != null && getGuests.Count > 0)
                                        {
                                            // Items per guest are fetched the same way as in the
                                            // guest-split branch.
                                            guestItemsGroup = getGuests.Select(guest => new GuestData()
                                            {
                                                GuestName = guest.GuestName,
                                                GuestId = guest.Id,
                                                InvoiceId = guest.InvoiceId.GetValueOrDefault(),
                                                IsWholeTable = guest.IsWholeTable,
                                                Items = GetItemDetailsByTableGuest(guest.InvoiceId.GetValueOrDefault(), Convert.ToString(guest.Id)),
                                                IsPaid = guest.IsPaid,
                                                IsPayForItems = guest.IsPayForItem

                                            }).ToList();
                                            if (guestItemsGroup != null && guestItemsGroup.Count > 0)
                                            {
                                                // Item lines are counted per guest and summed, as in
                                                // the guest-split branch.
                                                TotalGuestItemsCount = guestItemsGroup.Select(x => x.Items.Select(y => y.currentItemCount).Count()).Sum();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-table orders follow the same per-item split logic as
                            // split-payment table orders, over all item rows of the invoice.
                            var splitItemDetails = db.MobileItemsDetails.Where(x => x.InvoiceId == invoiceId).ToList();
                            if (splitItemDetails != null && splitItemDetails.Count > 0)
                            {
                                // Invoice-wide item tax and OD totals; nulls are skipped by the
                                // sum.
                                var totalTax = splitItemDetails.Sum(x => x.ItemTaxAmount).GetValueOrDefault();
                                var totalODAmount = splitItemDetails.Sum(x => x.ItemODAmount).GetValueOrDefault();
                                foreach (var item in splitItemDetails)
                                {
                                    if (item.IsSplitItemPayment)
                                    {
                                        // Split rows are matched on ItemID alone; the paid
                                        // quantity is summed before the emptiness check, so it is
                                        // 0 when there are no split rows.
                                        var allSplitPaymentDetails = db.MobileItemSplitDetails.Where(x => x.ItemID == item.ItemId).ToList();
                                        var totalPaidQty = allSplitPaymentDetails.Sum(x => x.PaidQuantity).GetValueOrDefault();
                                        if (allSplitPaymentDetails != null && allSplitPaymentDetails.Count > 0)
                                        {
                                            // Per-item paid figures are summed across all split
                                            // rows; PaidODAmount and PaidTaxAmount come from the
                                            // first row only, as in the table branch.
                                            var totalPaidAmount = allSplitPaymentDetails.Sum(x => x.PaidAmount).GetValueOrDefault();
                                            var totalPaidTaxAmount = allSplitPaymentDetails.Sum(x => x.PaidItemTaxAmount).GetValueOrDefault();
                                            var totalPaidODAmount = allSplitPaymentDetails.Sum(x => x.PaidItemODAmount).GetValueOrDefault();
                                            var totalPaidDiscount = allSplitPaymentDetails.Sum(x => x.PaidDiscount).GetValueOrDefault();
                                            var paidODAmount = allSplitPaymentDetails.Select(x => x.PaidODAmount).FirstOrDefault();
                                            var paidTaxAmount = allSplitPaymentDetails.Select(x => x.PaidTaxAmount).FirstOrDefault();
                                            // Split-paid amounts add onto the running order
                                            // totals.
                                            TotalOrderPaidTax = (TotalOrderPaidTax + totalPaidTaxAmount);
                                            TotalOrderPaidDiscount = (TotalOrderPaidDiscount + totalPaidODAmount);
                                            // Holds only the last split-paid item's paid amount
                                            // once the loop ends.
                                            TotalItemSplitAmount = totalPaidAmount;
                                            //Items
                                            items.Add(new Items
                                            {
                                                ItemId = item.ItemId,
                                                ItemName = item.ItemName,
                                                Amount = item.Amount == null? 0d : item.Amount,
                                                FoodAmount = item.Amount == null ? 0d : item.FoodAmount,
                                                Quantity = item.Quantity == null ? 0 : item.Quantity,
                                                ItemTaxAmount =  item.ItemTaxAmount == null ? 0d : item.ItemTaxAmount,
                                                ItemODAmount = item.ItemODAmount == null ? 0d: item.ItemODAmount,
                                                IsRefunded = item.IsRefunded,
                                                LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                                IsInventoryItem = item.IsInventoryItem,
                                                Category = item.Category == null ? string.Empty : item.Category,
                                                Discount = item.Discount ?? 0,
                                                Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                                Label = item.Label == null ? string.Empty : item.Label,
                                                ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                                ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                                RemainingItemODAmount =  item.ItemODAmount == null? 0d : (item.ItemODAmount - totalPaidODAmount).GetValueOrDefault(),
                                                RemainingItemTaxAmount =  item.ItemTaxAmount == null? 0d : (item.ItemTaxAmount - totalPaidTaxAmount).GetValueOrDefault(),
                                                PrintedItemQuantity = item.ItemPrintedQuantity == null ? 0 : item.ItemPrintedQuantity,
                                                LeftQuantityAfterSplit = item.Quantity == null ? 0 : (item.Quantity - totalPaidQty).GetValueOrDefault(),
                                                IsSplitItemPayment = item.IsSplitItemPayment,
                                                PaidItemODAmount =totalPaidODAmount,
                                                PaidItemTaxAmount = totalPaidTaxAmount
                                            });
                                            //SplitItems
                                            splitItem.Add(new SplitItems
                                            {
                                                ItemID = item.ItemId,
                                                ItemName = item.ItemName,
                                                Amount = item.Amount == null? 0d : item.Amount,
                                                FoodAmount = item.Amount == null ? 0d : item.FoodAmount,
                                                Quantity = totalPaidQty,
                                                ItemODAmount = totalPaidODAmount,
                                                ItemTaxAmount = totalPaidTaxAmount,
                                                RemainingItemODAmount = item.ItemODAmount == null? 0d :(item.ItemODAmount - totalPaidODAmount).GetValueOrDefault(),
                                                RemainingItemTaxAmount = item.ItemTaxAmount == null? 0d :(item.ItemTaxAmount - totalPaidTaxAmount).GetValueOrDefault(),
                                                IsRefunded = item.IsRefunded,
                                                IsInventoryItem = item.IsInventoryItem,
                                                Category = item.Category == null ? string.Empty : item.Category,
                                                LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                                Discount = totalPaidDiscount,
                                                Modifiers = GetSplitItemModifiers(item.ItemId, invoiceId, db),
                                                ItemDiscounts = GetSplitItemDiscount(item.ItemId, invoiceId, db),
                                                ItemTax = GetSplitItemTaxInvoice(item.ItemId, invoiceId, db),
                                                LeftQuantityAfterSplit = item.Quantity == null ? 0 : (item.Quantity - totalPaidQty).GetValueOrDefault(),
                                                PaidODAmount = paidODAmount,
                                                PaidTaxAmount = paidTaxAmount,
                                            });
                                        }
                                        else
                                        {
                                            // A split-flagged item without split rows is listed at
                                            // full value; totalPaidQty is 0 here, so its
                                            // left-after-split quantity equals its quantity.
                                            items.Add(new Items
                                            {
                                                ItemId = item.ItemId,
                                                ItemName = item.ItemName,
                                                Amount = item.Amount == null? 0d : item.Amount,
                                                FoodAmount = item.Amount == null ? 0d : item.FoodAmount,
                                                Quantity = item.Quantity == null ? 0 : item.Quantity,
                                                ItemTaxAmount =  item.ItemTaxAmount == null ? 0d : item.ItemTaxAmount,
                                                ItemODAmount = item.ItemODAmount == null ? 0d : item.ItemODAmount,
                                                IsRefunded = item.IsRefunded,
                                                LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                                IsInventoryItem = item.IsInventoryItem,
                                                Label = item.Label == null ? string.Empty : item.Label,
                                                Category = item.Category == null ? string.Empty : item.Category,
                                                Discount = item.Discount ?? 0,
                                                Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                                ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                                ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                                RemainingItemODAmount = item.ItemODAmount == null ? 0d : item.ItemODAmount,
                                                PrintedItemQuantity = item.ItemPrintedQuantity == null ? 0 : item.ItemPrintedQuantity,
                                                RemainingItemTaxAmount = item.ItemTaxAmount == null ? 0d : item.ItemTaxAmount,
                                                LeftQuantityAfterSplit = item.Quantity == null ? 0 : (item.Quantity - totalPaidQty).GetValueOrDefault(),
                                                IsSplitItemPayment = item.IsSplitItemPayment
                                            });
                                            // Adds the sum over non-refunded, non-split items
                                            // already listed, as in the table branch.
                                            TotalOrderPaidTax = TotalOrderPaidTax + Convert.ToDouble(items.Where(x => !x.IsRefunded && !x.IsSplitItemPayment).Sum(x => x.ItemTaxAmount));
                                            TotalOrderPaidDiscount = TotalOrderPaidDiscount + Convert.ToDouble(items.Where(x => !x.IsRefunded && !x.IsSplitItemPayment).Sum(x => x.ItemODAmount));
                                        }
                                    }
                                    else
                                    {
                                        // A normal item is listed at full value.
                                        items.Add(new Items
                                        {
                                            ItemId = item.ItemId,
                                            ItemName = item.ItemName,
                                            Amount = item.Amount == null? 0d : item.Amount,
                                            FoodAmount = item.Amount == null ? 0d : item.FoodAmount,
                                            Quantity = item.Quantity == null ? 0 : item.Quantity,
                                            ItemTaxAmount = item.ItemTaxAmount == null ? 0d : item.ItemTaxAmount,
                                            ItemODAmount = item.ItemODAmount == null ? 0d : item.ItemODAmount,
                                            IsRefunded = item.IsRefunded,
                                            LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                            IsInventoryItem = item.IsInventoryItem,
                                            Label = item.Label == null ? string.Empty : item.Label,
                                            Category = item.Category == null ? string.Empty : item.Category,
                                            Discount = item.Discount ?? 0,
                                            Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                            ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                            PrintedItemQuantity = item.ItemPrintedQuantity,
                                            ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                            RemainingItemODAmount = item.ItemODAmount == null ? 0d : item.ItemODAmount,
                                            RemainingItemTaxAmount = item.ItemTaxAmount == null ? 0d : item.ItemTaxAmount,
                                            LeftQuantityAfterSplit = item.Quantity == null ? 0 : item.Quantity.GetValueOrDefault(),
                                            IsSplitItemPayment = item.IsSplitItemPayment
                                        });
                                        // Replaces the running totals with the sum over
                                        // non-refunded, non-split items listed so far, as in the
                                        // table branch.
                                        TotalOrderPaidTax = Convert.ToDouble(items.Where(x => !x.IsRefunded && !x.IsSplitItemPayment).Sum(x => x.ItemTaxAmount));
                                        TotalOrderPaidDiscount = Convert.ToDouble(items.Where(x => !x.IsRefunded && !x.IsSplitItemPayment).Sum(x => x.ItemODAmount));
                                    }
                                }
                                // Remaining order tax and discount are the invoice-wide totals
                                // minus the paid totals.
                                TotalTax = (totalTax - TotalOrderPaidTax).GetValueOrDefault();
                                TotalDiscount = (totalODAmount - TotalOrderPaidDiscount).GetValueOrDefault();
                            }
                        }

                    }

                    // Loaded for the logged-in account (not the owner id) and its sub-user flag;
                    // supplies MerchantTimeZone for date conversion and AutoHostTime for the
                    // auto-close time.
                    objMerchantInfo = GetMerchantDetails(obj.UserId ?? default(int), obj.IsSubUser ?? default(bool));

                    // Second invoice lookup, this time skipping deleted invoices. When none is
                    // found, none of the response assembly below runs and the method returns
                    // without setting any status here.
                    var invoiceDetail = db.InvoiceDetails.Where(x => x.InvoiceNumber == cashSaleRequest.InvoiceNumber && x.IsDeleted == false).FirstOrDefault();
                    // Filled from the invoice's PaymentId and reported as PaymentType; stays 0
                    // when the invoice is missing.
                    int PaymentTypee= 0;
                    if (invoiceDetail !=null)
                    {
                        PaymentTypee = invoiceDetail.PaymentId;
                        if (lstInvoiceDetails != null)
                        {
                            // Only the first header row is mapped. Amounts are rounded to two
                            // decimals by formatting and parsing, IssueDate is converted to the
                            // merchant time zone, PaymentStatus is upper-cased with null turned
                            // into an empty string, and null strings become empty strings.
                            // CardNumber keeps only the last four characters. ACCOUNT_NUMBER gets
                            // those same four characters only when the lower-cased tender type
                            // equals MobileAppStaticValue.ach. The remaining and paid totals
                            // computed above are copied onto the row.
                            invoiceDetails.ResponseData = lstInvoiceDetails.Select(x => new CashReceiptResponseData
                            {
                                TotalAmount = Convert.ToDouble(string.Format("{0:0.00}", x.TotalAmount)),
                                ActualTotalAmount = Convert.ToDouble(string.Format("{0:0.00}", x.ActualTotalAmount)),
                                IssueDate = GenericHandler.tableTimeZone(Convert.ToDateTime(x.IssueDate), objMerchantInfo.MerchantTimeZone).ToString(),
                                InvoiceNumber = x.InvoiceNumber == null ? string.Empty : x.InvoiceNumber,
                                SubTotalAmount = Convert.ToDouble(string.Format("{0:0.00}", x.SubTotalAmount)),
                                TaxAmount = Convert.ToDouble(string.Format("{0:0.00}", x.TaxAmount)),
                                TaxPercentage = Convert.ToDouble(string.Format("{0:0.00}", x.TaxPercentage)),
                                PaymentStatus = (x.PaymentStatus ?? "").ToUpper(),
                                MerchantId = x.MerchantId == null ? string.Empty : x.MerchantId,
                                Id = x.Id,
                                UserId = Convert.ToInt32(x.UserId),
                                CompanyName = x.CompanyName == null ? string.Empty : x.CompanyName,
                                CustomerEmailId = x.CustomerEmailId == null ? string.Empty : x.CustomerEmailId,
                                CustomerFirstName = x.CustomerFirstName == null ? string.Empty : x.CustomerFirstName,
                                CustomerLastName = x.CustomerLastName == null ? string.Empty : x.CustomerLastName,
                                ReceiptNumber = x.RecieptNumber == null ? string.Empty : x.RecieptNumber,
                                SendVia = x.SendVia == null ? string.Empty : x.SendVia,
                                PaymentMode = x.PaymentMode == null ? string.Empty : x.PaymentMode,
                                M_Language = x.M_Language == null ? string.Empty : x.M_Language,
                                CountryCode = x.CountryCode == null ? string.Empty : x.CountryCode,
                                TipAmount = Convert.ToDouble(string.Format("{0:0.00}", x.TipAmount)),
                                TenderType = x.TenderType == null ? string.Empty : x.TenderType,
                                DueDate = Convert.ToString(x.DueDate),
                                Latitude = x.Latitude == null ? string.Empty : x.Latitude,
                                Longitude = x.Longitude == null ? string.Empty : x.Longitude,
                                CardNumber = string.IsNullOrEmpty(x.CardNumber) ? string.Empty : x.CardNumber.Substring(x.CardNumber.Length - 4, 4),
                                AmountChanges = Convert.ToDouble(string.Format("{0:0.00}", x.AmountChanges)),
                                AmountTender = Convert.ToDouble(string.Format("{0:0.00}", x.AmountTender)),
                                Reason = x.Reason == null ? string.Empty : x.Reason,
                                IsRefundable = x.IsRefundable,
                                ACCOUNT_NUMBER = x.TenderType.ToLower().Equals(MobileAppStaticValue.ach) ? (string.IsNullOrEmpty(x.CardNumber) ? string.Empty : x.CardNumber.Substring(x.CardNumber.Length - 4, 4)) : string.Empty,
                                IsRefundedTip = x.IsRefundedTip,
                                IsSubUser = x.IsSubUser,
                                Discount = Convert.ToDouble(string.Format("{0:0.00}", x.Discount)),
                                PaidAmount = Convert.ToDouble(x.PaidAmount),
                                TotalAmountPaid = Convert.ToBoolean(x.TotalAmountPaid),
                                ImagePath = !string.IsNullOrEmpty(x.ImagePath) ? bucketPath + x.InvoiceNumber + SubDirectory + "/" + x.ImagePath : string.Empty,
                                IsSpanishLanguage = x.IsSpanishLanguage,
                                IsSplitPayment = Convert.ToBoolean(x.IsSplitPayment),
                                TransactionId = x.TransactionId == null ? string.Empty : x.TransactionId,
                                RemainingTaxAmount = TotalTax,
                                RemainingDiscount = TotalDiscount,
                                PaidODAmount = TotalOrderPaidDiscount ?? 0,
                                IsTableAssigned = x.IsTableAssigned,
                                IsTableOrder = x.IsTableOrder,
                                TableName = x.TableName == null ? string.Empty : x.TableName,
                                TableId = x.TableId == null ? string.Empty : x.TableId,
                                AssigendTo = x.AssignedTo == null ? string.Empty : x.AssignedTo,
                                PaidTaxAmount = TotalOrderPaidTax ?? 0,
                                PaidSubtotalAmount = TotalItemSplitAmount,
                                TotalCartAmount = Convert.ToDecimal(x.TotalCartAmount),
                                OpenOrderID = Convert.ToString(x.Id),
                                GuestItemsCount = TotalGuestItemsCount,
                                PaymentType = PaymentTypee

                                

                            }).FirstOrDefault();
                            // The collections built above are attached after the header mapping.
                            // Ordering guests by IsWholeTable descending puts whole-table guests
                            // first.
                            invoiceDetails.ResponseData.Items = items;
                            if (guestItemsGroup != null && guestItemsGroup.Count > 0)
                            {
                                invoiceDetails.ResponseData.GuestDetails = guestItemsGroup.OrderByDescending(x => x.IsWholeTable).ToList();
                            }
                            // objTable is created at the top of the method, so this check always
                            // passes and table data is attached even for non-table orders.
                            if (objTable != null)
                            {
                                invoiceDetails.ResponseData.TableData = objTable;
                            }
                            // Empty unless a split-paid item with split rows was processed.
                            invoiceDetails.ResponseData.SplitItems = splitItem;
                            invoiceDetails.ResponseData.MerchantInfo = objMerchantInfo;
                        }
                        //get transaction information
                        transactionResponse = GetTransactionDetail(invoiceDetails.ResponseData.InvoiceNumber, true);
                        // GetTransactionDetail runs first, keyed by the response's invoice number.
                        // The surcharge then comes from the first TransactionInfo row with the
                        // request's invoice number; with no such row, SurCharge keeps its default.
                        var totalSurcharge = db.TransactionInfo.Where(x => x.InvoiceNumber == cashSaleRequest.InvoiceNumber).FirstOrDefault();
                        if (totalSurcharge != null)
                        {
                            double Surchargeeerr = 0;
                            var transcationSurchargeAmount = totalSurcharge.SurchargeAmount;
                             // Copies the stored surcharge amount unchanged into the response.
                             Surchargeeerr = transcationSurchargeAmount;
                            invoiceDetails.ResponseData.SurCharge = Convert.ToDouble(Surchargeeerr);
                        }

                        // The transaction model is attached only when GetTransactionDetail
                        // returned one.
                        if (transactionResponse != null)
                        {
                            invoiceDetails.ResponseData.TransactionResponseModel = transactionResponse;
                        }
                        // Only the newest gift card sale row (highest ID) for the invoice is
                        // reported.
                        var giftcardTransaction = db.GiftCardSaleDetails.Where(x => x.InvoiceNumber == invoiceDetails.ResponseData.InvoiceNumber).OrderByDescending(x => x.ID).FirstOrDefault();
                        if (giftcardTransaction != null)
                        {
                            string GiftCard = string.Empty;
                            // The stored gift card number keeps its first six and last four
                            // characters, with X in between. Example: a 16-character number shows
                            // 6 characters, 6 X and 4 characters. Numbers shorter than 10
                            // characters make Substring throw, which the outer catch turns into a
                            // failed response.
                            var startGiftCardChar = giftcardTransaction.GiftCardNumber.Substring(0, 6);
                            var lastGiftCardChar = giftcardTransaction.GiftCardNumber.Substring(giftcardTransaction.GiftCardNumber.Length - 4, 4);
                            var paddingGiftCardChar = new string('X', giftcardTransaction.GiftCardNumber.Length - startGiftCardChar.Length - lastGiftCardChar.Length);

                            GiftCard = startGiftCardChar + paddingGiftCardChar + lastGiftCardChar;
                            // Only the masked number leaves the method; the other fields are
                            // copied from the stored row.
                            GiftCardSaleDetailsResponse data1 = new GiftCardSaleDetailsResponse()
                            {
                                InvoiceNumber = giftcardTransaction.InvoiceNumber,
                                Amount = giftcardTransaction.Amount,
                                CreatedDateTime = Convert.ToString(giftcardTransaction.CreatedDateTime),
                                Type = giftcardTransaction.Type,
                                UserID = giftcardTransaction.UserID,
                                GiftCardNumber = GiftCard,
                                TransactionId = giftcardTransaction.TransactionId,
                                ID = giftcardTransaction.ID
                            };
                            if (data1 != null)
                            {
                                invoiceDetails.ResponseData.GiftCardSaleDetails = data1;
                            }
                        }
                        // Order discounts are split on the Discount column: rows whose value is
                        // exactly Offer go to OfferDiscounts, all others to OrderDiscounts. Both
                        // are keyed by the header row Id, the same value as invoiceId.
                        invoiceDetails.ResponseData.OrderDiscounts = db.MobileOrderDiscount.Where(x => x.InvoiceId == invoiceDetails.ResponseData.Id && x.Discount != "Offer").Select(x => new OrderDiscount { ID = x.ID, Discount = x.Discount, Price = x.Price, Amount = x.amount, DollarOrPercent = x.dollarOrPercent, InvoiceId = x.InvoiceId, CustomDiscount = x.CustomDiscount }).ToList();
                        invoiceDetails.ResponseData.OfferDiscounts = db.MobileOrderDiscount.Where(x => x.InvoiceId == invoiceDetails.ResponseData.Id && x.Discount=="Offer").Select(x => new OrderDiscount { ID = x.ID, Discount = x.Discount, Price = x.Price, Amount = x.amount, DollarOrPercent = x.dollarOrPercent, InvoiceId = x.InvoiceId, CustomDiscount = x.CustomDiscount }).ToList();
                        // Split-level order discounts are attached only when the invoice has any;
                        // null item and split ids become 0.
                        var mobileSplitOrderDiscount = db.MobileSplitOrderDiscount.Where(x => x.InvoiceId == invoiceDetails.ResponseData.Id).ToList();
                        if (mobileSplitOrderDiscount != null && mobileSplitOrderDiscount.Count > 0)
                        {
                            invoiceDetails.ResponseData.SplitOrderDiscounts = mobileSplitOrderDiscount.Select(x => new SplitOrderDiscount { Discount = x.Discount, Price = x.Price, InvoiceId = x.InvoiceId, Amount = x.amount, DollarOrPercent = x.dollarOrPercent, ItemId = x.ItemID.GetValueOrDefault(), SplitId = x.SplitID.GetValueOrDefault() }).ToList();
                        }
                        // A tender type of open, in any letter case, marks the sale as a draft.
                        if (invoiceDetails.ResponseData.TenderType != null)
                        {
                            if (invoiceDetails.ResponseData.TenderType.ToLower().Equals("open"))
                            {
                                invoiceDetails.ResponseData.IsDraft = true;
                            }
                        }

                        // Replaces the header's Discount with the sum of Price over OrderDiscounts
                        // only, so offer discounts are left out of this figure.
                        invoiceDetails.ResponseData.Discount = Convert.ToDouble(invoiceDetails.ResponseData.OrderDiscounts.Sum(x => x.Price));

                        // Base of each payment's receipt URL, to which the base64 of the UTF-8
                        // bytes of that payment's receipt number is appended.
                        string MobileReciptURL = System.Configuration.ConfigurationManager.AppSettings["MobileReciptURL"];
                        string ReciptNumber = string.Empty;
                        // One PaymentDetail is built per row returned by USP_GetPaymentDetails, in
                        // the order returned.
                        var paymentDetails = db.USP_GetPaymentDetails(invoiceDetails.ResponseData.InvoiceNumber).ToList();
                        var finalPaymentDetail = new List<PaymentDetail>();
                        if (paymentDetails != null)
                        {
                            // When this setting is empty, no payment gets an AutoCloseDateTime.
                            var autoHostTimezone = ConfigurationManager.AppSettings["AutoHostTimeZone"];
                            foreach (var pd in paymentDetails)
                            {
                                // Reset for every row so a payment without a receipt number does
                                // not reuse the previous row's encoded value.
                                if (pd.MPDReceiptNumber != null)
                                {
                                    ReciptNumber = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(pd.MPDReceiptNumber));
                                }
                                else
                                {
                                    ReciptNumber = string.Empty;
                                }
                                PaymentDetail paymentDetail = new PaymentDetail();
                                // A raw tender type of mrdc is shown as Check; the tender branches
                                // below still test the raw MPDTenderType, so mrdc rows reach the
                                // mrdc branch.
                                string TypeOfTender = pd.MPDTenderType.ToLower() == "mrdc" ? "Check" : pd.MPDTenderType;
                                paymentDetail.TenderType = TypeOfTender;
                                // Only refund rows name who refunded. RefundBy must parse as an
                                // integer; Int32.Parse throws otherwise, and the outer catch turns
                                // the whole call into a failed response.
                                if (TypeOfTender.ToLower() == "refund")
                                {
                                    if(pd.RefundBy !=null) {
                                        int RefundByid = Int32.Parse(pd.RefundBy);
                                        paymentDetail.RefundBy = RefundEmployeeNameById(db, RefundByid, pd.MPDIsSubUser);
                                    }
                                }
                                // The cashier is looked up from the MPDCreatedOn id (0 when null)
                                // together with the payment's sub-user flag.
                                paymentDetail.CashierName = getEmployeeNameById(db, pd.MPDCreatedOn.GetValueOrDefault(), pd.MPDIsSubUser);
                                paymentDetail.IsTipAdjusted = pd.MPDIsTipAdjusted;
                                paymentDetail.OrderNumber = pd.MPDOrderNumber;
                                paymentDetail.AchStatus = pd.ATIAchStatus == null ? string.Empty : pd.ATIAchStatus;
                                paymentDetail.Reasonmsg = pd.ATIReasonMsg == null ? string.Empty : pd.ATIReasonMsg;
                                paymentDetail.ACH_Status = pd.ACH_STATUS == null ? string.Empty : pd.ACH_STATUS;
                                paymentDetail.StatusCode = pd.ATIStatusCode == null ? string.Empty : pd.ATIStatusCode;
                                paymentDetail.PaidAmount = pd.MPDPaidAmount;
                                paymentDetail.TipAmount = Convert.ToDouble(pd.TipAmount);
                                paymentDetail.Type = pd.Type;
                                // The created date is shown in the merchant time zone; a null date
                                // converts to DateTime.MinValue before the conversion.
                                paymentDetail.CreatedDate = GenericHandler.ConvertTimeZone(Convert.ToDateTime(pd.MPDCreatedDate), objMerchantInfo.MerchantTimeZone).ToString();

                                if (!String.IsNullOrEmpty(autoHostTimezone))
                                {
                                    // The auto-close time takes the payment date as seen in the
                                    // auto-host time zone (the current UTC time when the date is
                                    // null), keeps only the day, joins it with the merchant's
                                    // AutoHostTime, parses that with the current culture and
                                    // converts it back to UTC. Example: a payment falling on day D
                                    // in the host zone with AutoHostTime 23:00 closes at 23:00 of
                                    // day D in that zone, expressed in UTC.
                                    DateTime dateTimeZone = GenericHandler.ConvertTimeZone(pd.MPDCreatedDate ?? DateTime.UtcNow, autoHostTimezone);
                                    string dateInString = dateTimeZone.Date.ToString("MM/dd/yyyy");
                                    if (!string.IsNullOrEmpty(dateInString))
                                    {
                                        DateTime dateWithHostTime = Convert.ToDateTime(dateInString + " " + objMerchantInfo.AutoHostTime);
                                        paymentDetail.AutoCloseDateTime = GenericHandler.ConvertTimeToUTC(dateWithHostTime, autoHostTimezone).ToString();
                                    }
                                }
                                // Stored ACH account and routing numbers are decrypted with
                                // EncryptManager for every tender type when present; null values
                                // become empty strings.
                                paymentDetail.AccNum = pd.ACHAccNum == null ? string.Empty : EncryptManager.Decrypt(pd.ACHAccNum);
                                paymentDetail.RoutingNumber = pd.ACHRoutingNumber == null ? string.Empty : EncryptManager.Decrypt(pd.ACHRoutingNumber);
                                if (pd.leftDisputedDays != null)
                                {
                                    //to get the difference of left-disputed-Days
                                    var dispute = (pd.leftDisputedDays.Value.Date - DateTime.Now.Date).TotalDays.ToString();
                                    paymentDetail.leftDisputedDays = dispute;
                                }

                                // The gift card control number wins; without one, the IVU loto
                                // number is used, and a null becomes an empty string.
                                if (!string.IsNullOrEmpty(pd.GCControlnumber))
                                {
                                    paymentDetail.Controlnumber = pd.GCControlnumber == null ? string.Empty : pd.GCControlnumber;
                                }
                                else
                                {
                                    paymentDetail.Controlnumber = pd.IVULOTONUMBER == null ? string.Empty : pd.IVULOTONUMBER;
                                }

                                // The control symbol is shown whenever a control number exists,
                                // and is also set below when the IVU loto id is positive.
                                if (!string.IsNullOrEmpty(paymentDetail.Controlnumber))
                                {
                                    paymentDetail.ControlNoSymbol = MobileAppStaticValue.ControlSymbolName;
                                }
                                paymentDetail.AmountChanges = Convert.ToDouble(pd.IDSAmountChanges);
                                paymentDetail.AmountTender = Convert.ToDouble(pd.IDSAmountTender);
                                paymentDetail.AID = pd.TIAID == null ? string.Empty : pd.TIAID;
                                paymentDetail.AuthCode = pd.TIAuthCode == null ? string.Empty : pd.TIAuthCode;
                                // Set from the transaction row for every tender; several branches
                                // below set it again from the same source, and the tortanor branch
                                // replaces it with PSRIVULotoID.
                                paymentDetail.IVULotoID = Convert.ToInt32(pd.TIIVULotoID);
                                if (paymentDetail.IVULotoID > 0)
                                {
                                    paymentDetail.ControlNoSymbol = MobileAppStaticValue.ControlSymbolName;
                                }
                                paymentDetail.ReceiptNumber = pd.MPDReceiptNumber;
                                // Appends the encoded receipt number prepared at the top of the
                                // loop; with no receipt number only the base URL remains.
                                paymentDetail.ReceiptURL = MobileReciptURL + ReciptNumber;
                                paymentDetail.PaymentMode = pd.PaymentMode;
                                paymentDetail.PaymentStatus = pd.PaymentStatus;
                                paymentDetail.OrderDiscount = pd.OrderDiscount;
                                paymentDetail.OrderType = pd.OrderType;
                                paymentDetail.TaxAmount = pd.TaxAmount;
                                paymentDetail.IuvlotoNumber = pd.IVULOTONUMBER == null ? string.Empty : pd.IVULOTONUMBER;
                                paymentDetail.ItemIds = pd.ItemIds;
                                paymentDetail.SplitItemIds = pd.SplitItemIds;
                                paymentDetail.IsRefundedByAmount = pd.IsRefundedByAmount;
                                paymentDetail.TypeOfRecord = pd.RecordType == null ? string.Empty : pd.RecordType;
                                // Tender branches compare the raw tender type lower-cased. emv and
                                // card rows take their card, trace, pin and debit fields from the
                                // transaction columns.
                                if ((pd.MPDTenderType.ToLower().Equals("emv")) || (pd.MPDTenderType.ToLower().Equals("card")))
                                {
                                    paymentDetail.CardNumber = pd.TICardNumber == null ? string.Empty : pd.TICardNumber;
                                    paymentDetail.SystemTrace = Convert.ToInt32(pd.TISystemTrace);
                                    paymentDetail.ActualCardType = pd.TICardType;
                                    paymentDetail.CardIssuer = pd.TICardIssuer;
                                    paymentDetail.IVULotoID = Convert.ToInt32(pd.TIIVULotoID);
                                    paymentDetail.ID = Convert.ToInt32(pd.TransactionID);
                                    paymentDetail.PinFlag = pd.TIPinFlag == null ? default(int) : Convert.ToInt32(pd.TIPinFlag);
                                    paymentDetail.IsPinlessDebit = pd.TI_IsPinlessDebit;
                                    paymentDetail.IsSignatureDebit = pd.TI_IsSignatureDebit;

                                    // The full card number is decrypted and masked to its first
                                    // six and last four characters with X in between; the
                                    // decrypted value itself is never stored on the payment.
                                    // Example: 16 characters give 6 visible, 6 X and 4 visible.
                                    // Values shorter than 10 characters make Substring throw,
                                    // ending in the failed response.
                                    string OrgCardNumberDecpt = pd.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(pd.TIFullCardNumber);
                                    string MaskedCardNumber = string.Empty;
                                    if (!string.IsNullOrEmpty(OrgCardNumberDecpt))
                                    {
                                        var startCardChar = OrgCardNumberDecpt.Substring(0, 6);
                                        var lastCardChar = OrgCardNumberDecpt.Substring(OrgCardNumberDecpt.Length - 4, 4);
                                        var paddingChar = new string('X', OrgCardNumberDecpt.Length - startCardChar.Length - lastCardChar.Length);

                                        MaskedCardNumber = startCardChar + paddingChar + lastCardChar;
                                        paymentDetail.MaskedCardNumber = MaskedCardNumber;
                                    }
                                }
                                else if ((pd.MPDTenderType.ToLower().Equals("athmovil")))
                                {
                                    // ATH Movil rows carry only their reference number and
                                    // transaction id.
                                    paymentDetail.ATHReferenceNo = pd.ATHReferenceNo;
                                    paymentDetail.ATHTransactionId = pd.ATHTransactionId;
                                }
                                else if ((pd.MPDTenderType.ToLower().Equals("mrdc")))
                                {
                                    // mrdc rows use MrdcId for both the system trace and the ID.
                                    paymentDetail.CardNumber = pd.TICardNumber == null ? string.Empty : pd.TICardNumber;
                                    paymentDetail.SystemTrace = Convert.ToInt32(pd.MrdcId);
                                    paymentDetail.ActualCardType = pd.TICardType;
                                    paymentDetail.CardIssuer = pd.TICardIssuer;
                                    paymentDetail.IVULotoID = Convert.ToInt32(pd.TIIVULotoID);
                                    paymentDetail.ID = Convert.ToInt32(pd.MrdcId);

                                }
                                else if ((pd.MPDTenderType.ToLower().Equals("ecom")))
                                {
                                    // ecom rows replace the tender type with the transaction's
                                    // type; creditsale in any case is shown as Card, any other
                                    // type is kept as stored.
                                    paymentDetail.CardNumber = pd.TICardNumber == null ? string.Empty : pd.TICardNumber;
                                    paymentDetail.SystemTrace = Convert.ToInt32(pd.TISystemTrace);
                                    paymentDetail.ActualCardType = pd.TICardType;
                                    paymentDetail.CardIssuer = pd.TICardIssuer;
                                    paymentDetail.TenderType = pd.TITransactionType;
                                    paymentDetail.ID = Convert.ToInt32(pd.TransactionID);
                                    if (paymentDetail.TenderType.ToLower() == "creditsale")
                                    {
                                        paymentDetail.TenderType = "Card";
                                    }
                                    else
                                    {
                                        paymentDetail.TenderType = pd.TITransactionType;
                                    }

                                    paymentDetail.IVULotoID = Convert.ToInt32(pd.TIIVULotoID);
                                    // The card number is masked the same way as for emv rows.
                                    string OrgCardNumberDecpt = pd.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(pd.TIFullCardNumber);
                                    string MaskedCardNumber = string.Empty;
                                    if (!string.IsNullOrEmpty(OrgCardNumberDecpt))
                                    {
                                        var startCardChar = OrgCardNumberDecpt.Substring(0, 6);
                                        var lastCardChar = OrgCardNumberDecpt.Substring(OrgCardNumberDecpt.Length - 4, 4);
                                        var paddingChar = new string('X', OrgCardNumberDecpt.Length - startCardChar.Length - lastCardChar.Length);

                                        MaskedCardNumber = startCardChar + paddingChar + lastCardChar;
                                        paymentDetail.MaskedCardNumber = MaskedCardNumber;
                                    }
                                }
                                else if ((pd.MPDTenderType.ToLower().Equals("redeem")))
                                {
                                    // Redeem rows take gift card fields. The gift card number is
                                    // masked directly, without decryption, keeping six leading and
                                    // four trailing characters.
                                    paymentDetail.CardNumber = pd.GCCardNumber == null ? string.Empty : pd.GCCardNumber;
                                    paymentDetail.SystemTrace = Convert.ToInt32(pd.GCSystemTrace);
                                    paymentDetail.ID = Convert.ToInt32(pd.GTTransactionId);
                                    string OrgCardNumberDecpt = pd.GCCardNumber == null ? string.Empty : pd.GCCardNumber;
                                    string MaskedCardNumber = string.Empty;
                                    if (!string.IsNullOrEmpty(OrgCardNumberDecpt))
                                    {
                                        var startCardChar = OrgCardNumberDecpt.Substring(0, 6);
                                        var lastCardChar = OrgCardNumberDecpt.Substring(OrgCardNumberDecpt.Length - 4, 4);
                                        var paddingChar = new string('X', OrgCardNumberDecpt.Length - startCardChar.Length - lastCardChar.Length);

                                        MaskedCardNumber = startCardChar + paddingChar + lastCardChar;
                                        paymentDetail.MaskedCardNumber = MaskedCardNumber;
                                    }
                                }
                                else if ((pd.MPDTenderType.ToLower().Equals("giftcard")))
                                {
                                    // Giftcard rows are handled like redeem rows, with the stored
                                    // gift card number masked directly.
                                    paymentDetail.CardNumber = pd.GCCardNumber == null ? string.Empty : pd.GCCardNumber;
                                    paymentDetail.SystemTrace = Convert.ToInt32(pd.GCSystemTrace);
                                    paymentDetail.ID = Convert.ToInt32(pd.GTTransactionId);
                                    string OrgCardNumberDecpt = pd.GCCardNumber == null ? string.Empty : pd.GCCardNumber;
                                    string MaskedCardNumber = string.Empty;
                                    if (!string.IsNullOrEmpty(OrgCardNumberDecpt))
                                    {
                                        var startCardChar = OrgCardNumberDecpt.Substring(0, 6);
                                        var lastCardChar = OrgCardNumberDecpt.Substring(OrgCardNumberDecpt.Length - 4, 4);
                                        var paddingChar = new string('X', OrgCardNumberDecpt.Length - startCardChar.Length - lastCardChar.Length);

                                        MaskedCardNumber = startCardChar + paddingChar + lastCardChar;
                                        paymentDetail.MaskedCardNumber = MaskedCardNumber;
                                    }
                                }
                                else if ((pd.MPDTenderType.ToLower().Equals("refund")))
                                {
                                    // Refund rows are sub-typed by PaymentMode: cash keeps only
                                    // trace, loto id and ID; emv and card copy card fields and
                                    // masking; giftcard copies gift card fields; ach decrypts
                                    // account data. Other modes set no extra fields.
                                    if (pd.PaymentMode.ToLower().Equals("cash"))
                                    {
                                        paymentDetail.SystemTrace = Convert.ToInt32(pd.TISystemTrace);
                                        paymentDetail.IVULotoID = Convert.ToInt32(pd.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(pd.TransactionID);
                                    }
                                    else if ((pd.PaymentMode.ToLower().Equals("emv")) || (pd.PaymentMode.ToLower().Equals("card")))
                                    { 
                                        // Card fields and masking follow the same rules as an emv
                                        // sale row.
                                        paymentDetail.CardNumber = pd.TICardNumber == null ? string.Empty : pd.TICardNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(pd.TISystemTrace);
                                        paymentDetail.ActualCardType = pd.TICardType;
                                        paymentDetail.CardIssuer = pd.TICardIssuer;
                                        paymentDetail.IVULotoID = Convert.ToInt32(pd.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(pd.TransactionID);
                                        paymentDetail.PinFlag = pd.TIPinFlag == null ? default(int) : Convert.ToInt32(pd.TIPinFlag);
                                        paymentDetail.IsPinlessDebit = pd.TI_IsPinlessDebit;
                                        paymentDetail.IsSignatureDebit = pd.TI_IsSignatureDebit;
                                        string OrgCardNumberDecpt = pd.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(pd.TIFullCardNumber);
                                        string MaskedCardNumber = string.Empty;
                                        if (!string.IsNullOrEmpty(OrgCardNumberDecpt))
                                        {
                                            var startCardChar = OrgCardNumberDecpt.Substring(0, 6);
                                            var lastCardChar = OrgCardNumberDecpt.Substring(OrgCardNumberDecpt.Length - 4, 4);
                                            var paddingChar = new string('X', OrgCardNumberDecpt.Length - startCardChar.Length - lastCardChar.Length);

                                            MaskedCardNumber = startCardChar + paddingChar + lastCardChar;
                                            paymentDetail.MaskedCardNumber = MaskedCardNumber;
                                        }
                                    }
                                    else if (pd.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        // Gift card refunds mask the stored number directly, as in
                                        // the redeem branch.
                                        paymentDetail.CardNumber = pd.GCCardNumber == null ? string.Empty : pd.GCCardNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(pd.GCSystemTrace);
                                        paymentDetail.IVULotoID = Convert.ToInt32(pd.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(pd.GTTransactionId);
                                        string OrgCardNumberDecpt = pd.GCCardNumber == null ? string.Empty : pd.GCCardNumber;
                                        string MaskedCardNumber = string.Empty;
                                        if (!string.IsNullOrEmpty(OrgCardNumberDecpt))
                                        {
                                            var startCardChar = OrgCardNumberDecpt.Substring(0, 6);
                                            var lastCardChar = OrgCardNumberDecpt.Substring(OrgCardNumberDecpt.Length - 4, 4);
                                            var paddingChar = new string('X', OrgCardNumberDecpt.Length - startCardChar.Length - lastCardChar.Length);

                                            MaskedCardNumber = startCardChar + paddingChar + lastCardChar;
                                            paymentDetail.MaskedCardNumber = MaskedCardNumber;
                                        }
                                    }
                                    else if (pd.PaymentMode.ToLower().Equals("ach"))
                                    {
                                        // ACH refunds use the ACH AchId for both AchId and ID,
                                        // with 0 when null, and ATIRequestId as the system trace.
                                        paymentDetail.AccNum = EncryptManager.Decrypt(pd.ACHAccNum);
                                        paymentDetail.RoutingNumber = EncryptManager.Decrypt(pd.ACHRoutingNumber);
                                        paymentDetail.ReferenceNumber = pd.ACHReferenceNumber;
                                        paymentDetail.AccountType = pd.ACHAccountType;
                                        paymentDetail.TransactionNumber = pd.ACHTransactionNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(pd.ATIRequestId);
                                        paymentDetail.AchId = pd.AchId??default(int);
                                        paymentDetail.ID = pd.AchId ?? default(int);
                                    }
                                }
                                else if ((pd.MPDTenderType.ToLower().Equals("cash")))
                                {
                                    // Cash rows carry only the system trace.
                                    paymentDetail.SystemTrace = Convert.ToInt32(pd.TISystemTrace);
                                }
                                else if ((pd.MPDTenderType.ToLower().Equals("invoice")))
                                {
                                    // Invoice rows are sub-typed by PaymentMode. check and ach
                                    // copy ACH fields. Card-like modes, including applepay and
                                    // googlepay, copy card fields and report PaymentMode emv.
                                    // tortanor takes the header's last four card digits and PSR
                                    // fields. giftcard reports PaymentMode redeem.
                                    if (pd.PaymentMode.ToLower().Equals("check") || pd.PaymentMode.ToLower().Equals("ach"))
                                    {
                                        paymentDetail.ID = Convert.ToInt32(pd.TransactionID);
                                        paymentDetail.AccNum = EncryptManager.Decrypt(pd.ACHAccNum);
                                        paymentDetail.RoutingNumber = EncryptManager.Decrypt(pd.ACHRoutingNumber);
                                        paymentDetail.ReferenceNumber = pd.ACHReferenceNumber;
                                        paymentDetail.AccountType = pd.ACHAccountType;
                                        paymentDetail.TransactionNumber = pd.ACHTransactionNumber;
                                        paymentDetail.AchId = pd.AchId ?? default(int);
                                    }
                                    else if (pd.PaymentMode.ToLower().Equals("debit") || pd.PaymentMode.ToLower().Equals("credit") || pd.PaymentMode.ToLower().Equals("debitcard") || pd.PaymentMode.ToLower().Equals("creditcard") || (pd.PaymentMode.ToLower().Equals("applepay" )|| (pd.PaymentMode.ToLower().Equals("googlepay"))))
                                    {
                                        paymentDetail.CardNumber = pd.TICardNumber == null ? string.Empty : pd.TICardNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(pd.TISystemTrace);
                                        paymentDetail.ActualCardType = pd.TICardType;
                                        paymentDetail.CardIssuer = pd.TICardIssuer;
                                        paymentDetail.IVULotoID = Convert.ToInt32(pd.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(pd.TransactionID);
                                        // Every card-like invoice payment is shown with
                                        // PaymentMode emv whatever mode was stored.
                                        paymentDetail.PaymentMode = "emv";
                                        paymentDetail.AcquirerRefData = pd.TIAcquirerRefData;
                                        paymentDetail.PinFlag = pd.TIPinFlag == null ? default(int) : Convert.ToInt32(pd.TIPinFlag);
                                        paymentDetail.IsPinlessDebit = pd.TI_IsPinlessDebit;
                                        paymentDetail.IsSignatureDebit = pd.TI_IsSignatureDebit;
                                        // The card number is decrypted and masked as for emv rows.
                                        string OrgCardNumberDecpt = pd.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(pd.TIFullCardNumber);
                                        string MaskedCardNumber = string.Empty;
                                        if (!string.IsNullOrEmpty(OrgCardNumberDecpt))
                                        {
                                            var startCardChar = OrgCardNumberDecpt.Substring(0, 6);
                                            var lastCardChar = OrgCardNumberDecpt.Substring(OrgCardNumberDecpt.Length - 4, 4);
                                            var paddingChar = new string('X', OrgCardNumberDecpt.Length - startCardChar.Length - lastCardChar.Length);

                                            MaskedCardNumber = startCardChar + paddingChar + lastCardChar;
                                            paymentDetail.MaskedCardNumber = MaskedCardNumber;
                                        }
                                    }
                                    else if (pd.PaymentMode.ToLower().Equals("tortanor"))
                                    {
                                        // Uses the last four characters already taken from the
                                        // header row, not a per-payment card number.
                                        paymentDetail.CardNumber = invoiceDetails.ResponseData.CardNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(pd.PSRSystemTrace);
                                        paymentDetail.ActualCardType = pd.PSRCardType;
                                        paymentDetail.CardIssuer = pd.PSRCardIssuer;
                                        paymentDetail.IVULotoID = Convert.ToInt32(pd.PSRIVULotoID);
                                    }
                                    else if (pd.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        paymentDetail.CardNumber = pd.GCCardNumber == null ? string.Empty : pd.GCCardNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(pd.GCSystemTrace);
                                        paymentDetail.Controlnumber = pd.GCControlnumber;
                                        // Invoice gift card payments are shown with PaymentMode
                                        // redeem and keep the gift card control number.
                                        paymentDetail.PaymentMode = "redeem";
                                        paymentDetail.ID = Convert.ToInt32(pd.GTTransactionId);

                                        // The stored gift card number is masked directly, without
                                        // decryption.
                                        string OrgCardNumberDecpt = pd.GCCardNumber == null ? string.Empty : pd.GCCardNumber;
                                        string MaskedCardNumber = string.Empty;
                                        if (!string.IsNullOrEmpty(OrgCardNumberDecpt))
                                        {
                                            var startCardChar = OrgCardNumberDecpt.Substring(0, 6);
                                            var lastCardChar = OrgCardNumberDecpt.Substring(OrgCardNumberDecpt.Length - 4, 4);
                                            var paddingChar = new string('X', OrgCardNumberDecpt.Length - startCardChar.Length - lastCardChar.Length);

                                            MaskedCardNumber = startCardChar + paddingChar + lastCardChar;
                                            paymentDetail.MaskedCardNumber = MaskedCardNumber;
                                        }
                                    }

                                }else  if ((pd.MPDTenderType.ToLower().Equals("ach")))
                                {
                                    // Plain ACH rows fill the same fields as ACH refunds, with
                                    // AchId used for both AchId and ID.
                                    paymentDetail.AccNum = EncryptManager.Decrypt(pd.ACHAccNum);
                                    paymentDetail.RoutingNumber = EncryptManager.Decrypt(pd.ACHRoutingNumber);
                                    paymentDetail.ReferenceNumber = pd.ACHReferenceNumber;
                                    paymentDetail.AccountType = pd.ACHAccountType;
                                    paymentDetail.TransactionNumber = pd.ACHTransactionNumber;
                                    paymentDetail.SystemTrace = Convert.ToInt32(pd.ATIRequestId);
                                    paymentDetail.AchId = pd.AchId??default(int);
                                    paymentDetail.ID = pd.AchId??default(int);
                                }

                                else
                                {
                                    // Any other tender type carries an empty card number.
                                    paymentDetail.CardNumber = string.Empty;
                                }
                                // Every row is added, including those whose tender type matched no
                                // branch.
                                finalPaymentDetail.Add(paymentDetail);
                            }  
                        }
                        // Second pass over the built payments, which adjusts amounts by tender
                        // type and attaches split items per payment.
                        invoiceDetails.ResponseData.PaymentDetails = finalPaymentDetail;
                        if (invoiceDetails.ResponseData.PaymentDetails != null)
                        {
                            foreach (var pay in invoiceDetails.ResponseData.PaymentDetails)
                            {
                                // Refund rows move their amount into RefundAmount and zero
                                // PaidAmount, so the paid-amount sum below never counts them.
                                if (pay.TenderType.ToLower().Equals("refund"))
                                {
                                    pay.RefundAmount = pay.PaidAmount;
                                    pay.PaidAmount = default(decimal);
                                    pay.RefundPaymentMode = pay.PaymentMode;
                                }
                                else if(pay.TenderType.ToLower().Equals("invoice"))
                                {
                                    // An invoice payment overwrites the header's TotalAmount with
                                    // its own paid amount; with several invoice rows the last one
                                    // wins, and the remaining amount below is computed against
                                    // that value.
                                    invoiceDetails.ResponseData.TotalAmount = Convert.ToDouble(pay.PaidAmount);
                                }
                                else
                                {
                                    pay.RefundAmount = default(decimal);
                                    // ACH rows are shown with PaymentMode ACH in capitals.
                                    if (pay.TenderType.ToLower().Equals("ach")){
                                     pay.PaymentMode = "ACH";
                                    }
                                }
                                // Per-payment totals, filled only from the split rows listed in
                                // SplitItemIds.
                                double? PaidSubtotalAmount = 0.0d;
                                double? PaidODAmount = 0.0d;
                                double? PaidTaxAmount = 0.0d;
                                if (pay.SplitItemIds != null && !string.IsNullOrEmpty(pay.SplitItemIds))
                                {
                                    // SplitItemIds is a comma-separated list of split ids; an
                                    // entry that does not parse as an integer becomes 0 through
                                    // TryParse and is looked up as split id 0.
                                    var MobileItemSplitIds = pay.SplitItemIds.Split(',');
                                    if (MobileItemSplitIds.Length > 0) {
                                        var splititem = new List<SplitItems>();
                                        for (int i = 0; i < MobileItemSplitIds.Length; i++)
                                        {
                                            int splID = 0;
                                            int.TryParse(MobileItemSplitIds[i], out splID);
                                            // Unknown split ids are skipped; the item row is then
                                            // found by ItemId alone.
                                            var objSplitPayment = db.MobileItemSplitDetails.Where(x => x.SplitID == splID).FirstOrDefault();
                                            if (objSplitPayment != null)
                                            {
                                                MobileItemsDetails objItemsDetails = db.MobileItemsDetails.Where(x => x.ItemId == objSplitPayment.ItemID).FirstOrDefault();
                                                // Each entry takes its paid amount, quantity, tax,
                                                // OD amount and discount from the split row, and its
                                                // food amount, category and refund data from the
                                                // item row. Left-after-split is the item quantity
                                                // minus this split's paid quantity only.
                                                var item = new SplitItems
                                                {
                                                    ItemID = objSplitPayment.ItemID,
                                                    ItemName = objSplitPayment.ItemName,
                                                    Amount = objSplitPayment.PaidAmount == null ? 0d : objSplitPayment.PaidAmount,
                                                    FoodAmount = objItemsDetails.FoodAmount == null ?  0d  :  objItemsDetails.FoodAmount,
                                                    Quantity = objSplitPayment.PaidQuantity,
                                                    ItemODAmount = objSplitPayment.PaidItemODAmount,
                                                    ItemTaxAmount = objSplitPayment.PaidItemTaxAmount,
                                                    IsRefunded = objItemsDetails.IsRefunded,
                                                    IsInventoryItem = objItemsDetails.IsInventoryItem,
                                                    Category = objItemsDetails.Category == null ? string.Empty : objItemsDetails.Category,
                                                    LeftQuantityAfterRefund = objItemsDetails.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(objItemsDetails.LeftQuantityAfterRefund),
                                                    Discount = objSplitPayment.PaidDiscount,
                                                    Modifiers = GetSplitItemModifiersByID(objSplitPayment.SplitID, invoiceDetails.ResponseData.Id, db),
                                                    ItemDiscounts = GetSplitItemDiscountByID(objSplitPayment.SplitID, invoiceDetails.ResponseData.Id, db),
                                                    ItemTax = GetSplitItemTaxInvoiceByID(objSplitPayment.SplitID, invoiceDetails.ResponseData.Id, db),
                                                    LeftQuantityAfterSplit = objItemsDetails.Quantity == null ? 0 : (objItemsDetails.Quantity - objSplitPayment.PaidQuantity).GetValueOrDefault(),
                                                    SplitID = splID,
                                                    PaidTaxAmount = objSplitPayment.PaidTaxAmount,
                                                    PaidODAmount = objSplitPayment.PaidODAmount,
                                                };
                                                splititem.Add(item);
                                                // Example: split ids 7 and 9 with paid amounts 4.00
                                                // and 6.00 give a PaidSubtotalAmount of 10.00; tax
                                                // and OD amounts add up the same way.
                                                PaidTaxAmount = PaidTaxAmount + objSplitPayment.PaidTaxAmount;
                                                PaidODAmount = PaidODAmount + objSplitPayment.PaidODAmount;
                                                PaidSubtotalAmount = PaidSubtotalAmount + item.Amount;
                                                // Each split that has split-level order discounts
                                                // replaces the payment's list, so the last such
                                                // split in the id list determines
                                                // SplitOrderDiscounts.
                                                var splitOrderDiscounts = db.MobileSplitOrderDiscount.Where(x => x.SplitID == splID).ToList();
                                                if (splitOrderDiscounts != null && splitOrderDiscounts.Count > 0)
                                                {
                                                    pay.SplitOrderDiscounts = splitOrderDiscounts.Select(x => new SplitOrderDiscount
                                                    {
                                                        Discount = x.Discount,
                                                        Price = x.Price,
                                                        InvoiceId = x.InvoiceId,
                                                        Amount = x.amount,
                                                        DollarOrPercent = x.dollarOrPercent,
                                                        ItemId = x.ItemID.GetValueOrDefault(),
                                                        SplitId = x.SplitID.GetValueOrDefault()
                                                    }).ToList();
                                                }
                                            }
                                        }
                                        // The summed figures and split items are set only when
                                        // SplitItemIds is not empty.
                                        pay.PaidODAmount = PaidODAmount;
                                        pay.PaidTaxAmount = PaidTaxAmount;
                                        pay.PaidSubtotalAmount = PaidSubtotalAmount;
                                        pay.SplitItems = splititem;
                                    }
                                }
                            }
                        }
                        double RemainingAmount = 0;
                        // A request tender type of exactly refund, compared case-sensitively,
                        // reports a remaining amount of 0 and leaves PaidAmount as mapped from the
                        // header.
                        if (cashSaleRequest.TenderType.Equals("refund"))
                        {
                            invoiceDetails.ResponseData.RemainingAmount = RemainingAmount;
                            invoiceDetails.ResponseData.PaidAmount = invoiceDetails.ResponseData.PaidAmount;
                        }
                        else
                        {
                            double PaidAmount = 0;
                            if (invoiceDetails.ResponseData.PaymentDetails != null)
                            {
                                // PaidAmount is recomputed from the payment rows for this invoice
                                // number whose status is success or captured in any case; refund
                                // rows add nothing since their PaidAmount was zeroed.
                                PaidAmount = Convert.ToDouble(invoiceDetails.ResponseData.PaymentDetails.Where(x => x.OrderNumber == invoiceDetails.ResponseData.InvoiceNumber && (x.PaymentStatus.ToLower().Equals("success") || x.PaymentStatus.ToLower().Equals("captured"))).Sum(x => x.PaidAmount));
                                invoiceDetails.ResponseData.PaidAmount = PaidAmount;
                            }

                            // Remaining is worked out in decimal. Example: TotalAmount 50.00 and
                            // PaidAmount 30.00 give 20.00; when the paid amount is higher the
                            // result is negative.
                            decimal? remainingamount = (Convert.ToDecimal(invoiceDetails.ResponseData.TotalAmount) - Convert.ToDecimal(invoiceDetails.ResponseData.PaidAmount));
                            invoiceDetails.ResponseData.Remaining_Amount = Convert.ToDecimal(remainingamount);
                            invoiceDetails.ResponseData.RemainingAmount = Convert.ToDouble(remainingamount);
                        }
                        if (invoiceDetails.ResponseData.PaymentDetails != null)
                        {
                            // Tips are summed over this invoice's payments whose tender type does
                            // not contain refund, matched case-sensitively.
                            invoiceDetails.ResponseData.TipAmount = Convert.ToDouble(invoiceDetails.ResponseData.PaymentDetails.Where(x => x.OrderNumber == invoiceDetails.ResponseData.InvoiceNumber && !x.TenderType.Contains("refund")).Sum(x => x.TipAmount));
                        }
                        // Third invoice lookup, without the deleted filter, used for the creator
                        // name, message and refund type.
                        var invoiceDetai = db.InvoiceDetails.Where(x => x.InvoiceNumber == cashSaleRequest.InvoiceNumber).FirstOrDefault();
                        if (invoiceDetai != null)
                        {
                            invoiceDetails.ResponseData.InvoiceCreatedBy = getEmployeeNameById(db, invoiceDetai.UserId.GetValueOrDefault(), invoiceDetai.IsSubUser);
                            invoiceDetails.ResponseData.Message_Invoice = invoiceDetai.InvoiceMessage;
                            invoiceDetails.ResponseData.IsRefundByAmount = invoiceDetai.IsRefundByAmount;
                            // IsRefundByAmount has three states: true gives RefundByAmount, false
                            // gives RefundByItem, and null gives NotRefunded.
                            if (invoiceDetai.IsRefundByAmount == true)
                            {
                                invoiceDetails.ResponseData.RefundType = "RefundByAmount";
                            }
                            else if (invoiceDetai.IsRefundByAmount == false)
                            {
                                invoiceDetails.ResponseData.RefundType = "RefundByItem";
                            }
                            else
                            {
                                invoiceDetails.ResponseData.RefundType = "NotRefunded";
                            }
                        }
                        var VOrderStatusData = db.VOrderStatus.Where(x => x.InvoiceNumber == cashSaleRequest.InvoiceNumber).FirstOrDefault();
                        if (VOrderStatusData != null)
                        {
                            // For invoice tenders, a non-empty PaymentStatus from the header row
                            // replaces the upper-cased value without upper-casing it again; other
                            // tenders take the order status from VOrderStatus.
                            if (invoiceDetails.ResponseData.TenderType.ToLower() == "invoice")
                            {
                                var paymentStatus = lstInvoiceDetails.FirstOrDefault().PaymentStatus;
                                if (!string.IsNullOrEmpty(paymentStatus))
                                {
                                    invoiceDetails.ResponseData.PaymentStatus = paymentStatus;
                                }
                            }
                            else
                            {
                                invoiceDetails.ResponseData.PaymentStatus = VOrderStatusData.OrderStatus;
                            }
                            // The refund total comes from VOrderStatus and is set only when that
                            // row exists.
                            invoiceDetails.ResponseData.RefundAmount = VOrderStatusData.TotalRefundPaidAmount;
                        }
                        string ReceiptBaseURL = System.Configuration.ConfigurationManager.AppSettings["MobileReciptURL"];
                        // The invoice number is encoded as base64 of its UTF-8 bytes before being
                        // appended to the receipt base URL.
                        string InvoiceNumber = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(cashSaleRequest.InvoiceNumber));

                        string Receipt = string.Empty;
                        // The request's ReceiptNumber still holds the single space set before the
                        // header query, so this branch is taken and the URL ends with
                        // &RecieptNumber= followed by that encoded space.
                        if (!string.IsNullOrEmpty(cashSaleRequest.ReceiptNumber))
                        {
                            Receipt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(cashSaleRequest.ReceiptNumber));
                            invoiceDetails.ResponseData.ReceiptURL = ReceiptBaseURL + InvoiceNumber + "&RecieptNumber=" + Receipt;
                        }
                        else
                        {
                            invoiceDetails.ResponseData.ReceiptURL = ReceiptBaseURL + InvoiceNumber;
                        }

                        // Success is reported only after the whole response has been assembled
                        // without throwing.
                        invoiceDetails.Status = GenericHandler.GetResourceValue("Success", Language);
                        invoiceDetails.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception gives the same failed status and message as an unknown sale and is
                // logged. ResponseData already filled before the failure is not cleared, so it can
                // still be partly populated.
                invoiceDetails.Status = GenericHandler.GetResourceValue("Failed", Language);
                invoiceDetails.StatusCode = MobileAppStaticValue.statusCodeFailed;
                invoiceDetails.Message = GenericHandler.GetResourceValue("SaleDetailNotFound", Language);
                ErrorLogging.LogError(ex);
            }
            // Success, early failure or caught exception all return this same object.
            return invoiceDetails;
        }
        #endregion
    }
}
