/*
 * Records the line items of a paid invoice and, for table orders, the payment state of the table
 * and its guests, using one MobileApp_Entities context that lives only inside SaveItemDetails. For
 * table orders paid by item, it updates item rows already stored for the invoice, adds split rows
 * with their modifier, discount and tax children, and sets guests paid and the table fully paid
 * once PaidAmount reaches TotalAmount. Other orders insert new item, modifier and discount rows,
 * append new keys to the payment-detail row found by order number, and queue inventory,
 * modifier-quantity and tax work as unawaited background tasks. Each change is committed by its
 * own SaveChanges call, and exceptions are logged and swallowed.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// Takes the request, the key of the invoice the items belong to (InvoiceID) and the order
        /// number used to find the payment-detail row (invoicenumber). The response carries a
        /// localized failure message when the table is missing or already fully paid. Otherwise
        /// only ResponseData is filled, with the request's split entries and the comma-joined item
        /// and split keys. If an exception escapes any step, rows saved by earlier SaveChanges
        /// calls stay committed, the error is logged, and the response comes back as it stood at
        /// that moment.
        /// </summary>
        public CashReceiptResponse SaveItemDetails(InvoiceDetailsRequest invoiceDetailRequest, int InvoiceID, string invoicenumber)
        {
            // Message, Status and StatusCode are set only on the two early failure returns; the
            // normal path fills ResponseData alone.
            CashReceiptResponse response = new CashReceiptResponse();
            // Collects the values returned to the caller; it is attached to the response only
            // after all database work has finished without an exception.
            CashReceiptResponseData cashReceiptResponseData = new CashReceiptResponseData();

            // Item row written in the non-table path; it is filled from each request item and then
            // added and saved, after which its generated ItemId is read.
            MobileItemsDetails itemDetails = new MobileItemsDetails();
            // Split row used by every split branch below. Once it is saved, its SplitID is copied
            // onto the request entry, appended to the key lists and used by the later checkSplit
            // lookups that tie split modifier, discount and tax rows to it.
            MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
            // Modifier row inserted in the non-table path; its ID is read after each save and
            // passed to the background modifier-quantity update.
            MobileItemModifier mobileItemModifier = new MobileItemModifier();
            // In the non-table path this is reassigned to the payment-detail row whose OrderNumber
            // equals invoicenumber, and the ItemIds and SplitItemIds lists on that row are
            // extended.
            MobilePaymentDetail objPaymentDetail = new MobilePaymentDetail();

            // Comma-joined keys of the item rows updated in the table split-by-item paths,
            // returned as OrderItemIds. Example: keys 12 then 15 give "12" and then "12,15". The
            // non-table path does not add to it.
            string ItemID = string.Empty;
            // Comma-joined keys of split rows created in the table split-by-item paths, returned
            // as SplitItemIds, built the same way as ItemID.
            string SplitID = string.Empty;
            string language = "usa";
            double totalPayfortAmount = 0;
            // A null Language falls back to "usa", the key passed to
            // GenericHandler.GetResourceValue for the failure texts. An empty string is not null,
            // so it is passed through unchanged.
            language = invoiceDetailRequest.Language == null ? language : invoiceDetailRequest.Language;
            // One try covers the whole method. A failure part-way leaves everything committed by
            // earlier SaveChanges calls in place and skips all later steps, including filling
            // ResponseData.
            try
            {
                // The context is disposed at the end of this block. The background tasks started
                // below are not given it; they receive plain values or request objects.
                using (MobileApp_Entities _db = new MobileApp_Entities())
                {
                    // Table orders work on an existing TableDetails row and, when paid by item, on
                    // item rows already stored for InvoiceID. Other orders create their item rows
                    // here from the request.
                    if (invoiceDetailRequest.IsTableOrder)
                    {
                        // Only a table with this Id that is not soft-deleted (IsDeleted false) is
                        // accepted. FirstOrDefault yields null when nothing matches, which leads
                        // to the RecordNotFound reply at the end of this branch.
                        TableDetails chkTable = _db.TableDetails.Where(x => x.Id == invoiceDetailRequest.TableId && x.IsDeleted == false).FirstOrDefault();

                        if (chkTable != null)
                        {
                            // A table already marked IsFullPaid rejects any further payment before
                            // anything is written, returning the localized PaymentCompleted
                            // message with the failed status code.
                            if (chkTable.IsFullPaid)
                            {
                                response.Message = GenericHandler.GetResourceValue("PaymentCompleted", language);
                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }


                            // Without split by guest, the item-split flag picks the path: a plain
                            // table payment only changes guest and table flags, while a
                            // split-by-item payment also rewrites item rows. Split by guest is
                            // handled in its own block after this one.
                            if (invoiceDetailRequest.IsSplitByGuest == false)
                            {
                                // Plain table payment: no item, modifier, discount or tax rows are
                                // touched, only GuestDetails and TableDetails flags.
                                if (invoiceDetailRequest.IsSplitByItem == false)
                                {
                                    // A payment is partial when PaidAmount is below TotalAmount.
                                    // For example 40 of 100 marks only the listed guests, while
                                    // 100 of 100, or any larger PaidAmount, takes the else branch
                                    // and closes the table.
                                    if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount)
                                    {

                                        // With a null GuestDetails list a partial payment marks
                                        // nobody as paid and changes nothing.
                                        if (invoiceDetailRequest.GuestDetails != null)
                                        {
                                            foreach (MobileApp.Model.GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                            {
                                                // Only guests the client reports as paid are
                                                // updated; an entry with IsPaid false is ignored,
                                                // not reset.
                                                if (objGuestData.IsPaid)
                                                {
                                                    // The guest must belong to this table, have IsFlag
                                                    // true and IsRelease false. A GuestId that fails any
                                                    // of these finds no row and is skipped without an
                                                    // error.
                                                    GuestDetails chkGuestTable = _db.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                    if (chkGuestTable != null)
                                                    {
                                                        // Each guest is saved on its own, so a failure on a
                                                        // later guest does not undo the earlier ones.
                                                        chkGuestTable.IsPaid = true;
                                                        _db.SaveChanges();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Full payment: every guest of this table that has IsFlag
                                        // true, IsRelease false and is still unpaid is marked
                                        // paid, whatever the request's GuestDetails say, and then
                                        // the table is closed.
                                        List<GuestDetails> UpdatedGuestTable = _db.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                        if (UpdatedGuestTable != null)
                                        {
                                            // Each guest is committed separately inside the loop,
                                            // so a failure stops the remaining guests and leaves
                                            // the table open.
                                            foreach (GuestDetails item in UpdatedGuestTable)
                                            {
                                                item.IsPaid = true;
                                                _db.SaveChanges();
                                            }
                                            // IsFullPaid makes the check at the start reject any
                                            // later call for this table. It is set even when the
                                            // query found no guests, because ToList returns an
                                            // empty list, not null.
                                            chkTable.IsFullPaid = true;
                                            _db.SaveChanges();
                                        }
                                    }
                                }


                                // Split-by-item payment. This path edits the item rows already
                                // stored under InvoiceID and records the paid share of each item
                                // as a new MobileItemSplitDetails row.
                                if (invoiceDetailRequest.IsSplitByItem)
                                {
                                    // Partial split payment. The full-payment else branch does the
                                    // same item work, walking Items instead, and then closes the
                                    // guests and the table.
                                    if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount)
                                    {
                                        if (invoiceDetailRequest.Items != null)
                                        {
                                            // Entry requires a non-empty Items list. The loop
                                            // below walks SplitItems, and each split entry's
                                            // ItemId selects the stored item row to rewrite.
                                            if (invoiceDetailRequest.Items != null && invoiceDetailRequest.Items.Count > 0)
                                            {
                                                foreach (var invoice in invoiceDetailRequest.SplitItems)
                                                {
                                                    // Only an item row already stored for this invoice
                                                    // with the same ItemId is updated. An entry with no
                                                    // such row is skipped along with its modifiers,
                                                    // discounts, taxes and split rows.
                                                    MobileItemsDetails objitemdetails = _db.MobileItemsDetails.Where(x => x.InvoiceId == InvoiceID
                                                                 && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                    if (objitemdetails != null)
                                                    {
                                                        objitemdetails.InvoiceId = InvoiceID;
                                                        objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                        objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                        // Null text fields become empty strings and null
                                                        // numbers become 0, so these columns are stored as
                                                        // empty or zero rather than null.
                                                        objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                        objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                        objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                        // LeftQuantityAfterRefund is reset to the same value
                                                        // as Quantity; for a quantity of 3 both become 3.
                                                        objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                        objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;
                                                        objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;
                                                        objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;
                                                        objitemdetails.IsActive = true;
                                                        // CreatedDate is overwritten with the server's local
                                                        // time on every update rather than kept from the
                                                        // first save.
                                                        objitemdetails.CreatedDate = DateTime.Now;
                                                        // Discount is stored as a decimal; Convert.ToDecimal
                                                        // turns the request value, for example 2.5, into
                                                        // 2.5m, and null becomes 0.
                                                        objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                        objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;
                                                        objitemdetails.IsRefunded = invoice.IsRefunded;
                                                        // Marks the row as paid through a split when the
                                                        // request carries at least one split entry.
                                                        if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                        {
                                                            objitemdetails.IsSplitItemPayment = true;
                                                        }
                                                        else
                                                        {
                                                            objitemdetails.IsSplitItemPayment = false;
                                                        }
                                                        // Commits the rewritten item row before its key is
                                                        // listed and before the split row is built from it.
                                                        _db.SaveChanges();
                                                        // Only positive keys are listed. The first key is
                                                        // written alone and each later one is prefixed with
                                                        // a comma.
                                                        if (objitemdetails.ItemId > 0)
                                                        {
                                                            if (string.IsNullOrEmpty(ItemID))
                                                            {
                                                                ItemID += objitemdetails.ItemId.ToString();
                                                            }
                                                            else
                                                                ItemID = ItemID + "," + objitemdetails.ItemId.ToString();
                                                        }
                                                        totalPayfortAmount += objitemdetails.Amount ?? 0;
                                                        // With split entries present, one entry whose
                                                        // ItemName equals the stored item's name becomes a
                                                        // new split row for this item.
                                                        if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                        {
                                                            // Reads the item row back by invoice and key so the
                                                            // remainders below are computed from the quantity
                                                            // and amounts just saved.
                                                            MobileItemsDetails itemData = _db.MobileItemsDetails.Where(x => x.InvoiceId == InvoiceID &&
                                                                   x.ItemId == objitemdetails.ItemId).FirstOrDefault();

                                                            foreach (var item in invoiceDetailRequest.SplitItems)
                                                            {
                                                                // Matching is by name, not by key, and the loop
                                                                // stops at the first match, so two entries with the
                                                                // same name yield a single split row for this item.
                                                                if (item.ItemName == itemData.ItemName)
                                                                {
                                                                    // The split row stores the paid share: quantity,
                                                                    // amount, tax, discount and OD amount come from the
                                                                    // split entry, while item key, invoice and inventory
                                                                    // fields come from the stored item.
                                                                    splitItemDetails.ItemID = itemData.ItemId;
                                                                    splitItemDetails.ItemName = item.ItemName;
                                                                    splitItemDetails.PaidQuantity = item.Quantity;
                                                                    splitItemDetails.PaidAmount = item.Amount;
                                                                    splitItemDetails.PaidItemTaxAmount = item.ItemTaxAmount;
                                                                    splitItemDetails.PaidDiscount = item.Discount;
                                                                    splitItemDetails.PaidItemODAmount = item.ItemODAmount;
                                                                    splitItemDetails.InvoiceId = itemData.InvoiceId;
                                                                    splitItemDetails.FoodAmount = item.FoodAmount;
                                                                    splitItemDetails.IsInventoryItem = itemData.IsInventoryItem;
                                                                    splitItemDetails.InventoryID = itemData.InventoryID;
                                                                    splitItemDetails.IsRefunded = false;
                                                                    splitItemDetails.LeftQuantityAfterRefund = item.Quantity;
                                                                    splitItemDetails.Category = item.Category == null ? string.Empty : item.Category;
                                                                    // Adding and saving gives the split row its SplitID,
                                                                    // which the entry, the SplitID list and the
                                                                    // checkSplit lookups below all read.
                                                                    _db.MobileItemSplitDetails.Add(splitItemDetails);
                                                                    _db.SaveChanges();
                                                                    // The request's split entry is filled in place with
                                                                    // the new keys and remainders; it goes back to the
                                                                    // caller through ResponseData.SplitItems.
                                                                    item.ItemID = itemData.ItemId;
                                                                    item.SplitID = splitItemDetails.SplitID;
                                                                    // Each remainder is stored value minus paid value.
                                                                    // Stored quantity 3 and paid 1 give
                                                                    // LeftQuantityAfterSplit 2; stored amount 30 and
                                                                    // paid 10 give LeftAmountAfterSplit 20. A null on
                                                                    // either side gives 0.
                                                                    item.LeftQuantityAfterSplit = itemData.Quantity == null ? 0 : (itemData.Quantity - item.Quantity) ?? 0;
                                                                    item.LeftAmountAfterSplit = itemData.Amount == null ? 0 : (itemData.Amount - item.Amount) ?? 0;
                                                                    // Discount is decimal on the item row and nullable
                                                                    // double on the entry, so it is converted before
                                                                    // subtracting; 5m stored and 2 paid leave 3.
                                                                    item.RemainingItemDiscount = itemData.Discount == null ? 0 : (Convert.ToDouble(itemData.Discount) - item.Discount) ?? 0;
                                                                    item.RemainingItemTaxAmount = itemData.ItemTaxAmount == null ? 0 : (itemData.ItemTaxAmount - item.ItemTaxAmount) ?? 0;
                                                                    item.RemainingItemODAmount = itemData.ItemODAmount == null ? 0 : (itemData.ItemODAmount - item.ItemODAmount) ?? 0;
                                                                    // The loop's split entry takes the paid entry's
                                                                    // remaining quantity, or, when that is 0, stored
                                                                    // minus paid with null read as 0; 2 stored and 2
                                                                    // paid gives 0.
                                                                    invoice.LeftQuantityAfterSplit = item.LeftQuantityAfterSplit == 0 ? (itemData.Quantity - item.Quantity) ?? 0 : item.LeftQuantityAfterSplit;

                                                                    // Split keys are joined like item keys: 41 and then
                                                                    // 42 give "41,42".
                                                                    if (item.SplitID > 0)
                                                                    {
                                                                        if (string.IsNullOrEmpty(SplitID))
                                                                        {
                                                                            SplitID += item.SplitID.ToString();
                                                                        }
                                                                        else
                                                                            SplitID = SplitID + "," + item.SplitID.ToString();
                                                                    }
                                                                    // Stops after the first name match, so each stored
                                                                    // item produces at most one split row per request.
                                                                    break;
                                                                }

                                                            }
                                                        }
                                                        // Existing modifier rows of this item are updated,
                                                        // matched by invoice, item key and modifier text. A
                                                        // modifier with no stored row is not inserted in
                                                        // this path.
                                                        if (invoice.Modifiers != null)
                                                        {

                                                            foreach (var item in invoice.Modifiers)
                                                            {
                                                                // The lookup uses the modifier text itself, so a
                                                                // request modifier whose text differs from the
                                                                // stored one finds no row.
                                                                MobileItemModifier obj = _db.MobileItemModifier.Where(x => x.InvoiceId == InvoiceID
                                                              && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();

                                                                if (obj != null)
                                                                {
                                                                    obj.ModifierID = item.ModifierID;
                                                                    obj.Price = item.Price;
                                                                    obj.Modifier = item.Modifier;
                                                                    obj.ItemId = objitemdetails.ItemId;
                                                                    obj.Quantity = item.Quantity;
                                                                    obj.InvoiceId = InvoiceID;
                                                                    _db.SaveChanges();
                                                                }
                                                            }
                                                        }

                                                        // Discount rows are found by the discount value
                                                        // itself, so a request discount with a different
                                                        // Discount value finds no row and is left out.
                                                        if (invoice.ItemDiscounts != null)
                                                        {
                                                            foreach (var item in invoice.ItemDiscounts)
                                                            {
                                                                // The stored amount, dollar-or-percent flag and
                                                                // custom discount are replaced with the request's
                                                                // values once a row matches.
                                                                MobileItemDiscount objdiscount = _db.MobileItemDiscount.Where(x => x.InvoiceId == InvoiceID
                                                              && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                if (objdiscount != null)
                                                                {
                                                                    objdiscount.Discount = item.Discount;
                                                                    objdiscount.Price = item.Price;
                                                                    objdiscount.ItemId = objitemdetails.ItemId;
                                                                    objdiscount.InvoiceId = InvoiceID;
                                                                    objdiscount.amount = item.Amount;
                                                                    objdiscount.dollarOrPercent = item.DollarOrPercent;
                                                                    objdiscount.CustomDiscount = item.CustomDiscount;
                                                                    _db.SaveChanges();
                                                                }
                                                            }
                                                        }

                                                        // Tax rows are matched by TaxId within this invoice
                                                        // and item and rewritten with IsActive true.
                                                        if (invoice.ItemTax != null)
                                                        {
                                                            foreach (var item in invoice.ItemTax)
                                                            {
                                                                MobileItemTaxInvoice objtax = _db.MobileItemTaxInvoice.Where(x => x.InvoiceId == InvoiceID
                                                              && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                if (objtax != null)
                                                                {
                                                                    objtax.TaxId = item.TaxId;
                                                                    objtax.TaxName = item.TaxName;
                                                                    objtax.TaxValue = item.TaxValue;
                                                                    objtax.ItemId = objitemdetails.ItemId;
                                                                    objtax.IsActive = true;
                                                                    objtax.InvoiceId = InvoiceID;
                                                                    objtax.Percentage = item.Percentage;
                                                                    _db.SaveChanges();
                                                                }
                                                            }
                                                        }
                                                        // Second pass over all split entries: each one is
                                                        // normalised in place, and child rows are written
                                                        // only for an entry that matches the split row just
                                                        // saved.
                                                        if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                        {
                                                            foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                            {
                                                                // checkSplit needs the item key, the entry's name
                                                                // and splitItemDetails.SplitID, the key of the last
                                                                // split row saved. Entries whose name differs from
                                                                // that split find nothing.
                                                                MobileItemSplitDetails checkSplit = _db.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                                if (splitInvoice != null)
                                                                {
                                                                    // Normalisation runs before the checkSplit test, so
                                                                    // nulls are replaced by empty strings and zeros even
                                                                    // on entries that get no child rows.
                                                                    splitInvoice.ItemID = invoice.ItemID;
                                                                    splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                    splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                    splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                    splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                    // The entry's LeftQuantityAfterRefund is set from
                                                                    // the loop item's quantity, with null read as 0.
                                                                    splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                                                    splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
                                                                    splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;
                                                                    splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;
                                                                    splitInvoice.Discount = splitInvoice.Discount ?? 0;
                                                                    splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                                                    splitInvoice.IsRefunded = false;

                                                                    // With a matching split row, the entry's own
                                                                    // modifiers, discounts and taxes are inserted as new
                                                                    // split child rows keyed to checkSplit.SplitID and
                                                                    // this item.
                                                                    if (checkSplit != null)
                                                                    {
                                                                        if (splitInvoice.Modifiers != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.Modifiers)
                                                                            {
                                                                                // Split modifiers are always inserted as new rows
                                                                                // here, unlike the item's own modifiers above, which
                                                                                // are only updated.
                                                                                MobileSplitItemModifier obj = new MobileSplitItemModifier();
                                                                                obj.ModifierID = item.ModifierID;
                                                                                obj.Price = item.Price;
                                                                                obj.Modifier = item.Modifier;
                                                                                obj.ItemId = objitemdetails.ItemId;
                                                                                obj.Quantity = item.Quantity;
                                                                                obj.InvoiceId = InvoiceID;
                                                                                obj.SplitID = checkSplit.SplitID;
                                                                                _db.MobileSplitItemModifier.Add(obj);
                                                                                _db.SaveChanges();
                                                                            }
                                                                        }

                                                                        if (splitInvoice.ItemDiscounts != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.ItemDiscounts)
                                                                            {
                                                                                // Each split discount gets a new row with the
                                                                                // split's key; DiscountID and CustomDiscount are not
                                                                                // written on this table.
                                                                                MobileSplitItemDiscount objdiscount = new MobileSplitItemDiscount();
                                                                                objdiscount.Discount = item.Discount;
                                                                                objdiscount.Price = item.Price;
                                                                                objdiscount.ItemID = objitemdetails.ItemId;
                                                                                objdiscount.InvoiceId = InvoiceID;
                                                                                objdiscount.Amount = item.Amount;
                                                                                objdiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                objdiscount.SplitID = checkSplit.SplitID;
                                                                                _db.MobileSplitItemDiscount.Add(objdiscount);
                                                                                _db.SaveChanges();
                                                                            }
                                                                        }

                                                                        if (splitInvoice.ItemTax != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.ItemTax)
                                                                            {
                                                                                MobileSplitItemTaxInvoice objtax = new MobileSplitItemTaxInvoice();
                                                                                objtax.TaxID = item.TaxId;
                                                                                objtax.TaxName = item.TaxName;
                                                                                objtax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                objtax.ItemId = objitemdetails.ItemId;
                                                                                objtax.IsActive = true;
                                                                                objtax.InvoiceId = InvoiceID;
                                                                                objtax.Percentage = item.Percentage;
                                                                                objtax.SplitID = checkSplit.SplitID;
                                                                                _db.MobileSplitItemTaxInvoice.Add(objtax);
                                                                                _db.SaveChanges();
                                                                            }
                                                                        }

                                                                        // Every order-level split discount in the request is
                                                                        // inserted once for each matching split row, stamped
                                                                        // with this item's key.
                                                                        if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                        {
                                                                            foreach (var item in invoiceDetailRequest.SplitOrderDiscounts)
                                                                            {
                                                                                // The order discount row carries the invoice, the
                                                                                // split key and the item key, so the same discount
                                                                                // appears under each item that has a matching split.
                                                                                MobileSplitOrderDiscount objorderdiscount = new MobileSplitOrderDiscount
                                                                                {
                                                                                    Discount = item.Discount,
                                                                                    Price = item.Price,
                                                                                    InvoiceId = InvoiceID,
                                                                                    amount = item.Amount,
                                                                                    dollarOrPercent = item.DollarOrPercent,
                                                                                    SplitID = checkSplit.SplitID,
                                                                                    ItemID = objitemdetails.ItemId
                                                                                };
                                                                                _db.MobileSplitOrderDiscount.Add(objorderdiscount);
                                                                                _db.SaveChanges();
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
                                        // Full split payment: the same update steps, but the loop
                                        // walks Items and each item's ItemId picks the stored row.
                                        // After the items, all guests and the table are closed.
                                        if (invoiceDetailRequest.Items != null)
                                        {
                                            if (invoiceDetailRequest.Items != null && invoiceDetailRequest.Items.Count > 0)
                                            {
                                                foreach (var invoice in invoiceDetailRequest.Items)
                                                {
                                                    // An item with no stored row for this invoice and
                                                    // key is skipped with all its children.
                                                    MobileItemsDetails objitemdetails = _db.MobileItemsDetails.Where(x => x.InvoiceId == InvoiceID
                                                     && x.ItemId == invoice.ItemId).FirstOrDefault();
                                                    if (objitemdetails != null)
                                                    {
                                                        objitemdetails.InvoiceId = InvoiceID;
                                                        objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                        objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                        objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                        objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                        objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                        objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                        objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;
                                                        objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;
                                                        objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;
                                                        objitemdetails.IsActive = true;
                                                        objitemdetails.CreatedDate = DateTime.Now;
                                                        objitemdetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                                        objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;
                                                        objitemdetails.IsRefunded = invoice.IsRefunded;
                                                        // Commits the rewritten row; unlike the partial
                                                        // branch, IsSplitItemPayment is not changed here.
                                                        _db.SaveChanges();
                                                        if (objitemdetails.ItemId > 0)
                                                        {
                                                            if (string.IsNullOrEmpty(ItemID))
                                                            {
                                                                ItemID += objitemdetails.ItemId.ToString();
                                                            }
                                                            else
                                                                ItemID = ItemID + "," + objitemdetails.ItemId.ToString();
                                                        }
                                                        totalPayfortAmount += objitemdetails.Amount ?? 0;
                                                        // Split rows are made exactly as in the partial
                                                        // branch, by first name match against the stored
                                                        // item.
                                                        if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                        {
                                                            MobileItemsDetails itemData = _db.MobileItemsDetails.Where(x => x.InvoiceId == InvoiceID &&
                                                                   x.ItemId == objitemdetails.ItemId).FirstOrDefault();

                                                            foreach (var item in invoiceDetailRequest.SplitItems)
                                                            {
                                                                if (item.ItemName == itemData.ItemName)
                                                                {
                                                                    splitItemDetails.ItemID = itemData.ItemId;
                                                                    splitItemDetails.ItemName = item.ItemName;
                                                                    splitItemDetails.PaidQuantity = item.Quantity;
                                                                    splitItemDetails.PaidAmount = item.Amount;
                                                                    splitItemDetails.PaidItemTaxAmount = item.ItemTaxAmount;
                                                                    splitItemDetails.PaidDiscount = item.Discount;
                                                                    splitItemDetails.PaidItemODAmount = item.ItemODAmount;
                                                                    splitItemDetails.InvoiceId = itemData.InvoiceId;
                                                                    splitItemDetails.FoodAmount = item.FoodAmount;
                                                                    splitItemDetails.IsInventoryItem = itemData.IsInventoryItem;
                                                                    splitItemDetails.InventoryID = itemData.InventoryID;
                                                                    splitItemDetails.IsRefunded = false;
                                                                    splitItemDetails.LeftQuantityAfterRefund = item.Quantity;
                                                                    splitItemDetails.Category = item.Category == null ? string.Empty : item.Category;
                                                                    _db.MobileItemSplitDetails.Add(splitItemDetails);
                                                                    _db.SaveChanges();
                                                                    item.ItemID = itemData.ItemId;
                                                                    item.SplitID = splitItemDetails.SplitID;
                                                                    item.LeftQuantityAfterSplit = itemData.Quantity == null ? 0 : (itemData.Quantity - item.Quantity) ?? 0;
                                                                    item.LeftAmountAfterSplit = itemData.Amount == null ? 0 : (itemData.Amount - item.Amount) ?? 0;
                                                                    item.RemainingItemDiscount = itemData.Discount == null ? 0 : (Convert.ToDouble(itemData.Discount) - item.Discount) ?? 0;
                                                                    item.RemainingItemTaxAmount = itemData.ItemTaxAmount == null ? 0 : (itemData.ItemTaxAmount - item.ItemTaxAmount) ?? 0;
                                                                    item.RemainingItemODAmount = itemData.ItemODAmount == null ? 0 : (itemData.ItemODAmount - item.ItemODAmount) ?? 0;
                                                                    // Here a remaining quantity of 0 is replaced by the
                                                                    // stored quantity, so 2 stored and 2 paid give 0 on
                                                                    // the split entry and 2 on the item entry.
                                                                    invoice.LeftQuantityAfterSplit = item.LeftQuantityAfterSplit == 0 ? itemData.Quantity ?? 0 : item.LeftQuantityAfterSplit;
                                                                    // The split's paid OD and tax amounts are copied
                                                                    // back onto the item entry returned to the caller.
                                                                    invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                    invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;

                                                                    if (item.SplitID > 0)
                                                                    {
                                                                        if (string.IsNullOrEmpty(SplitID))
                                                                        {
                                                                            SplitID += item.SplitID.ToString();
                                                                        }
                                                                        else
                                                                            SplitID = SplitID + "," + item.SplitID.ToString();
                                                                    }
                                                                    break;
                                                                }

                                                            }
                                                        }
                                                        // Modifier, discount and tax rows are updated in
                                                        // place with the same lookups as in the partial
                                                        // branch; unmatched ones are not inserted.
                                                        if (invoice.Modifiers != null)
                                                        {

                                                            foreach (var item in invoice.Modifiers)
                                                            {
                                                                MobileItemModifier obj = _db.MobileItemModifier.Where(x => x.InvoiceId == InvoiceID
                                                              && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();

                                                                if (obj != null)
                                                                {
                                                                    obj.ModifierID = item.ModifierID;
                                                                    obj.Price = item.Price;
                                                                    obj.Modifier = item.Modifier;
                                                                    obj.ItemId = objitemdetails.ItemId;
                                                                    obj.Quantity = item.Quantity;
                                                                    obj.InvoiceId = InvoiceID;
                                                                    _db.SaveChanges();
                                                                }
                                                            }
                                                        }

                                                        if (invoice.ItemDiscounts != null)
                                                        {
                                                            foreach (var item in invoice.ItemDiscounts)
                                                            {
                                                                MobileItemDiscount objdiscount = _db.MobileItemDiscount.Where(x => x.InvoiceId == InvoiceID
                                                              && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                                                if (objdiscount != null)
                                                                {
                                                                    objdiscount.Discount = item.Discount;
                                                                    objdiscount.Price = item.Price;
                                                                    objdiscount.ItemId = objitemdetails.ItemId;
                                                                    objdiscount.InvoiceId = InvoiceID;
                                                                    objdiscount.amount = item.Amount;
                                                                    objdiscount.dollarOrPercent = item.DollarOrPercent;
                                                                    objdiscount.CustomDiscount = item.CustomDiscount;
                                                                    _db.SaveChanges();
                                                                }
                                                            }
                                                        }

                                                        if (invoice.ItemTax != null)
                                                        {
                                                            foreach (var item in invoice.ItemTax)
                                                            {
                                                                MobileItemTaxInvoice objtax = _db.MobileItemTaxInvoice.Where(x => x.InvoiceId == InvoiceID
                                                              && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                                                if (objtax != null)
                                                                {
                                                                    objtax.TaxId = item.TaxId;
                                                                    objtax.TaxName = item.TaxName;
                                                                    objtax.TaxValue = item.TaxValue;
                                                                    objtax.ItemId = objitemdetails.ItemId;
                                                                    objtax.IsActive = true;
                                                                    objtax.InvoiceId = InvoiceID;
                                                                    objtax.Percentage = item.Percentage;
                                                                    _db.SaveChanges();
                                                                }
                                                            }
                                                        }
                                                        // Same second split pass as in the partial branch;
                                                        // the entry's ItemID is taken from the item's
                                                        // ItemId.
                                                        if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                                        {
                                                            foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                                            {
                                                                MobileItemSplitDetails checkSplit = _db.MobileItemSplitDetails.Where(x => x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                                                if (splitInvoice != null)
                                                                {
                                                                    splitInvoice.ItemID = invoice.ItemId;
                                                                    splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                    splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                    splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                    splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                    splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                                                    splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
                                                                    splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;
                                                                    splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;
                                                                    splitInvoice.Discount = splitInvoice.Discount ?? 0;
                                                                    splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                                                    splitInvoice.IsRefunded = false;

                                                                    // Child rows are written only for the entry whose
                                                                    // name matches the split row saved for this item.
                                                                    if (checkSplit != null)
                                                                    {
                                                                        if (splitInvoice.Modifiers != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.Modifiers)
                                                                            {
                                                                                MobileSplitItemModifier obj = new MobileSplitItemModifier();
                                                                                obj.ModifierID = item.ModifierID;
                                                                                obj.Price = item.Price;
                                                                                obj.Modifier = item.Modifier;
                                                                                obj.ItemId = objitemdetails.ItemId;
                                                                                obj.Quantity = item.Quantity;
                                                                                obj.InvoiceId = InvoiceID;
                                                                                obj.SplitID = checkSplit.SplitID;
                                                                                _db.MobileSplitItemModifier.Add(obj);
                                                                                _db.SaveChanges();
                                                                            }
                                                                        }

                                                                        if (splitInvoice.ItemDiscounts != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.ItemDiscounts)
                                                                            {
                                                                                MobileSplitItemDiscount objdiscount = new MobileSplitItemDiscount();
                                                                                objdiscount.Discount = item.Discount;
                                                                                objdiscount.Price = item.Price;
                                                                                objdiscount.ItemID = objitemdetails.ItemId;
                                                                                objdiscount.InvoiceId = InvoiceID;
                                                                                objdiscount.Amount = item.Amount;
                                                                                objdiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                objdiscount.SplitID = checkSplit.SplitID;
                                                                                _db.MobileSplitItemDiscount.Add(objdiscount);
                                                                                _db.SaveChanges();
                                                                            }
                                                                        }

                                                                        if (splitInvoice.ItemTax != null)
                                                                        {
                                                                            foreach (var item in splitInvoice.ItemTax)
                                                                            {
                                                                                MobileSplitItemTaxInvoice objtax = new MobileSplitItemTaxInvoice();
                                                                                objtax.TaxID = item.TaxId;
                                                                                objtax.TaxName = item.TaxName;
                                                                                objtax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                objtax.ItemId = objitemdetails.ItemId;
                                                                                objtax.IsActive = true;
                                                                                objtax.InvoiceId = InvoiceID;
                                                                                objtax.Percentage = item.Percentage;
                                                                                objtax.SplitID = checkSplit.SplitID;
                                                                                _db.MobileSplitItemTaxInvoice.Add(objtax);
                                                                                _db.SaveChanges();
                                                                            }
                                                                        }

                                                                        if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                                        {
                                                                            foreach (var item in invoiceDetailRequest.SplitOrderDiscounts)
                                                                            {
                                                                                MobileSplitOrderDiscount objorderdiscount = new MobileSplitOrderDiscount
                                                                                {
                                                                                    Discount = item.Discount,
                                                                                    Price = item.Price,
                                                                                    InvoiceId = InvoiceID,
                                                                                    amount = item.Amount,
                                                                                    dollarOrPercent = item.DollarOrPercent,
                                                                                    SplitID = checkSplit.SplitID,
                                                                                    ItemID = objitemdetails.ItemId
                                                                                };
                                                                                _db.MobileSplitOrderDiscount.Add(objorderdiscount);
                                                                                _db.SaveChanges();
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

                                        // After the item work, every flagged, unreleased, unpaid
                                        // guest is marked paid and the table is closed, as in the
                                        // plain full-payment path.
                                        List<GuestDetails> UpdatedGuestTable = _db.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false).ToList();
                                        if (UpdatedGuestTable != null)
                                        {
                                            foreach (GuestDetails item in UpdatedGuestTable)
                                            {
                                                item.IsPaid = true;
                                                _db.SaveChanges();
                                            }
                                            chkTable.IsFullPaid = true;
                                            _db.SaveChanges();
                                        }
                                    }
                                }


                            }

                            // Split-by-guest payment, checked separately from the block above. A
                            // null GuestDetails list skips it entirely, so the table stays open
                            // even when the amount is fully paid.
                            if (invoiceDetailRequest.IsSplitByGuest)
                            {
                                if (invoiceDetailRequest.GuestDetails != null)
                                {
                                    // Both branches mark each guest the request reports as paid;
                                    // only the full-payment branch closes the table.
                                    if (invoiceDetailRequest.PaidAmount < invoiceDetailRequest.TotalAmount)
                                    {
                                        foreach (MobileApp.Model.GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                        {
                                            if (objGuestData.IsPaid)
                                            {
                                                GuestDetails chkGuestTable = _db.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                if (chkGuestTable != null)
                                                {
                                                    chkGuestTable.IsPaid = true;
                                                    _db.SaveChanges();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unlike the plain full-payment path, guests not reported
                                        // as paid are left unchanged here, yet the table is still
                                        // closed.
                                        foreach (MobileApp.Model.GuestData objGuestData in invoiceDetailRequest.GuestDetails)
                                        {
                                            if (objGuestData.IsPaid)
                                            {
                                                GuestDetails chkGuestTable = _db.GuestDetails.Where(x => x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId).FirstOrDefault();
                                                if (chkGuestTable != null)
                                                {
                                                    chkGuestTable.IsPaid = true;
                                                    _db.SaveChanges();
                                                }
                                            }
                                        }

                                        // The table is closed once PaidAmount reaches TotalAmount,
                                        // for example 100 of 100, regardless of how many guests
                                        // were found.
                                        chkTable.IsFullPaid = true;
                                        _db.SaveChanges();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Missing or soft-deleted table: the localized RecordNotFound message
                            // is returned with the failed status code and nothing is written.
                            response.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                    }
                    else
                    {
                        // Non-table order: each request item becomes a new MobileItemsDetails row
                        // under InvoiceID. A null Items list writes nothing and returns empty key
                        // strings.
                        if (invoiceDetailRequest.Items != null)
                        {
                            foreach (var invoice in invoiceDetailRequest.Items)
                            {
                                itemDetails.InvoiceId = InvoiceID;
                                // The request's ItemId goes into InventoryID; the row's own ItemId
                                // is the key read after the save below.
                                itemDetails.InventoryID = invoice.ItemId;
                                itemDetails.IsInventoryItem = invoice.IsInventoryItem;
                                itemDetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                itemDetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                itemDetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                itemDetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                itemDetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;
                                itemDetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;
                                itemDetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;
                                itemDetails.IsActive = true;
                                itemDetails.CreatedDate = DateTime.Now;
                                itemDetails.Discount = invoice.Discount == null ? 0 : Convert.ToDecimal(invoice.Discount);
                                itemDetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;
                                // Label is written only in this path; the table paths do not touch
                                // it.
                                itemDetails.Label = invoice.Label == null ? string.Empty : invoice.Label;


                                // Flags the row as a split payment when the request has at least
                                // one split entry.
                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                {
                                    itemDetails.IsSplitItemPayment = true;
                                }
                                else
                                {
                                    itemDetails.IsSplitItemPayment = false;
                                }
                                // The log lines around the save show in the log whether a failure
                                // happened during this insert.
                                _db.MobileItemsDetails.Add(itemDetails);
                                ErrorLogging.LogInfo("Before Mobile Itemdetails :");
                                _db.SaveChanges();
                                ErrorLogging.LogInfo("Afer mobile Itemdetails :");
                                // UpdateInventoryQuantity runs on a background task that is not
                                // awaited. This method continues and returns without waiting for
                                // it or observing its exceptions, and the lambda reads itemDetails
                                // when the task runs.
                                Task.Factory.StartNew(() => UpdateInventoryQuantity(itemDetails.IsInventoryItem, itemDetails.InventoryID, itemDetails.Quantity, itemDetails.ItemId));

                                // A positive key after SaveChanges means the row was stored; the
                                // key is then appended to this order's payment-detail row.
                                if (itemDetails.ItemId > 0)
                                {

                                    // The payment-detail row is found by OrderNumber equal to
                                    // invoicenumber. If none exists the new key is not recorded
                                    // there, and this path does not add it to ItemID either.
                                    objPaymentDetail = _db.MobilePaymentDetail.Where(x => x.OrderNumber == invoicenumber).FirstOrDefault();
                                    if (objPaymentDetail != null)
                                    {
                                        if (!string.IsNullOrEmpty(objPaymentDetail.ItemIds))
                                        {
                                            // Appends with a comma, so "7" becomes "7,9"; a null
                                            // or empty list starts again with just the new key.
                                            objPaymentDetail.ItemIds = objPaymentDetail.ItemIds + "," + Convert.ToString(itemDetails.ItemId);
                                        }
                                        else
                                            objPaymentDetail.ItemIds = Convert.ToString(itemDetails.ItemId);
                                        _db.SaveChanges();
                                    }
                                }


                                totalPayfortAmount += itemDetails.Amount ?? 0;
                                // Only a null SplitItems list is excluded here; an empty list
                                // simply runs no iterations.
                                if (invoiceDetailRequest.SplitItems != null)
                                {
                                    // The new item row is read back so the split remainders use
                                    // the stored values.
                                    MobileItemsDetails itemData = _db.MobileItemsDetails.Where(x => x.InvoiceId == InvoiceID &&
                                           x.ItemId == itemDetails.ItemId).FirstOrDefault();

                                    foreach (var item in invoiceDetailRequest.SplitItems)
                                    {
                                        // Entries are matched to the new item by name, and this
                                        // loop has no break, so each entry with that name is
                                        // processed.
                                        if (item.ItemName == itemData.ItemName)
                                        {
                                            splitItemDetails.ItemID = itemData.ItemId;
                                            splitItemDetails.ItemName = item.ItemName;
                                            splitItemDetails.PaidQuantity = item.Quantity;
                                            splitItemDetails.PaidAmount = item.Amount;
                                            splitItemDetails.PaidItemTaxAmount = item.ItemTaxAmount;
                                            splitItemDetails.PaidDiscount = item.Discount;
                                            splitItemDetails.PaidItemODAmount = item.ItemODAmount;
                                            splitItemDetails.InvoiceId = itemData.InvoiceId;
                                            splitItemDetails.FoodAmount = item.FoodAmount;
                                            splitItemDetails.IsInventoryItem = item.IsInventoryItem;
                                            splitItemDetails.IsRefunded = false;
                                            splitItemDetails.LeftQuantityAfterRefund = item.Quantity;
                                            splitItemDetails.Category = item.Category == null ? string.Empty : item.Category;
                                            // Only this path stores the request-level PaidODAmount
                                            // and PaidTaxAmount on the split row, and
                                            // IsInventoryItem comes from the split entry rather
                                            // than the stored item.
                                            splitItemDetails.PaidODAmount = invoiceDetailRequest.PaidODAmount;
                                            splitItemDetails.PaidTaxAmount = invoiceDetailRequest.PaidTaxAmount;
                                            ErrorLogging.LogInfo("Before Split Item in MobileItemSplitDetails Table :");
                                            _db.MobileItemSplitDetails.Add(splitItemDetails);
                                            _db.SaveChanges();
                                            ErrorLogging.LogInfo("After Split Item in MobileItemSplitDetails Table :");

                                            item.ItemID = itemData.ItemId;
                                            // The entry receives the generated SplitID, which is
                                            // then recorded on the payment-detail row.
                                            item.SplitID = splitItemDetails.SplitID;
                                            item.LeftQuantityAfterSplit = itemData.Quantity == null ? 0 : (itemData.Quantity - item.Quantity) ?? 0;
                                            item.LeftAmountAfterSplit = itemData.Amount == null ? 0 : (itemData.Amount - item.Amount) ?? 0;
                                            item.RemainingItemDiscount = itemData.Discount == null ? 0 : (Convert.ToDouble(itemData.Discount) - item.Discount) ?? 0;
                                            item.RemainingItemTaxAmount = itemData.ItemTaxAmount == null ? 0 : (itemData.ItemTaxAmount - item.ItemTaxAmount) ?? 0;
                                            item.RemainingItemODAmount = itemData.ItemODAmount == null ? 0 : (itemData.ItemODAmount - item.ItemODAmount) ?? 0;
                                            // A remaining quantity of 0 is replaced by the stored
                                            // quantity: stored 1 and paid 1 give 1 on the item
                                            // entry.
                                            invoice.LeftQuantityAfterSplit = item.LeftQuantityAfterSplit == 0 ? itemData.Quantity ?? 0 : item.LeftQuantityAfterSplit;
                                            invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                            invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                            // Each positive split key is appended to the
                                            // payment-detail row's SplitItemIds, re-read by order
                                            // number every time, in the same comma-joined form.
                                            if (item.SplitID > 0)
                                            {
                                                objPaymentDetail = _db.MobilePaymentDetail.Where(x => x.OrderNumber == invoicenumber).FirstOrDefault();
                                                if (objPaymentDetail != null)
                                                {
                                                    if (!string.IsNullOrEmpty(objPaymentDetail.SplitItemIds))
                                                    {
                                                        objPaymentDetail.SplitItemIds = objPaymentDetail.SplitItemIds + "," + Convert.ToString(item.SplitID);
                                                    }
                                                    else
                                                        objPaymentDetail.SplitItemIds = Convert.ToString(item.SplitID);
                                                    _db.SaveChanges();
                                                }
                                            }
                                        }


                                    }



                                }

                                // Every request modifier is inserted as a MobileItemModifier row
                                // for this item, including ModifierGroupID, which the table paths
                                // do not write.
                                if (invoice.Modifiers != null)
                                {
                                    foreach (var item in invoice.Modifiers)
                                    {
                                        mobileItemModifier.ModifierID = item.ModifierID;
                                        mobileItemModifier.Price = item.Price;
                                        mobileItemModifier.Modifier = item.Modifier;
                                        mobileItemModifier.ItemId = itemDetails.ItemId;
                                        mobileItemModifier.Quantity = item.Quantity;
                                        mobileItemModifier.InvoiceId = InvoiceID;
                                        // The modifier's ID is read after the save and passed to
                                        // the background quantity update.
                                        mobileItemModifier.ModifierGroupID = item.ModifierGroupID;
                                        ErrorLogging.LogInfo("Before  Item in MibileItemModifier Table :");
                                        _db.MobileItemModifier.Add(mobileItemModifier);
                                        _db.SaveChanges();
                                        ErrorLogging.LogInfo("After  Item in MibileItemModifier Table :");
                                        if (mobileItemModifier != null)
                                        {
                                            // UpdateModifierQuantity is queued unawaited with the
                                            // modifier ID, quantity and row key, read from
                                            // mobileItemModifier when the task runs.
                                            Task.Factory.StartNew(() => UpdateModifierQuantity(mobileItemModifier.ModifierID, mobileItemModifier.Quantity, mobileItemModifier.ID));
                                        }
                                    }
                                }

                                // Each request discount becomes a new MobileItemDiscount row for
                                // this item.
                                if (invoice.ItemDiscounts != null)
                                {
                                    foreach (var item in invoice.ItemDiscounts)
                                    {

                                        MobileItemDiscount objdiscount = new MobileItemDiscount();
                                        objdiscount.Discount = item.Discount;
                                        objdiscount.Price = item.Price;
                                        objdiscount.ItemId = itemDetails.ItemId;
                                        objdiscount.InvoiceId = InvoiceID;
                                        objdiscount.amount = item.Amount;
                                        objdiscount.dollarOrPercent = item.DollarOrPercent;
                                        objdiscount.CustomDiscount = item.CustomDiscount;
                                        // A non-zero ID on the request discount is stored as
                                        // DiscountID; otherwise the request's DiscountID is used.
                                        // For example ID 0 and DiscountID 6 store 6.
                                        if (item.ID != 0 && item.ID != 0)
                                        {
                                            objdiscount.DiscountID = item.ID;
                                        }
                                        else
                                        {
                                            objdiscount.DiscountID = item.DiscountID;
                                        }
                                        _db.MobileItemDiscount.Add(objdiscount);
                                        ErrorLogging.LogInfo("Before  Item discount in Mobile Item Discount Table :");
                                        _db.SaveChanges();
                                        ErrorLogging.LogInfo("After  Item discount in Mobile Item Discount Table :");

                                    }
                                }

                                // Item taxes are not written by this method;
                                // SaveMobileItemTaxInvoiceforCard receives the tax list, invoice
                                // and item key on an unawaited background task.
                                if (invoice.ItemTax != null)
                                {
                                    Task.Factory.StartNew(() => SaveMobileItemTaxInvoiceforCard(invoice.ItemTax, InvoiceID, itemDetails.ItemId));
                                    ErrorLogging.LogInfo("Save ItemTaxInvoice Data in Thread :");
                                }

                                // Same second pass as in the table paths: every entry is
                                // normalised, and an entry matching the split row just saved gets
                                // split modifier, discount, tax and order-discount rows.
                                if (invoiceDetailRequest.SplitItems != null && invoiceDetailRequest.SplitItems.Count > 0)
                                {


                                    foreach (var splitInvoice in invoiceDetailRequest.SplitItems)
                                    {
                                        // checkSplit requires a stored split row with this item's
                                        // key, the entry's name and the SplitID currently held by
                                        // splitItemDetails.
                                        MobileItemSplitDetails checkSplit = _db.MobileItemSplitDetails.Where(x => x.ItemID == itemDetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();
                                        if (splitInvoice != null)
                                        {
                                            // The entry's ItemID is set to the request item's
                                            // ItemId, which in this path is the value stored as
                                            // InventoryID, not the generated row key.
                                            splitInvoice.ItemID = invoice.ItemId;
                                            splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                            splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                            splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                            splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                            splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                            splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
                                            splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;
                                            splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;
                                            splitInvoice.Discount = splitInvoice.Discount ?? 0;
                                            splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                            splitInvoice.IsRefunded = false;

                                            // Child rows below are keyed to checkSplit.SplitID and
                                            // to the new item's generated key.
                                            if (checkSplit != null)
                                            {
                                                if (splitInvoice.Modifiers != null)
                                                {
                                                    foreach (var item in splitInvoice.Modifiers)
                                                    {
                                                        MobileSplitItemModifier obj = new MobileSplitItemModifier();
                                                        obj.ModifierID = item.ModifierID;
                                                        obj.Price = item.Price;
                                                        obj.Modifier = item.Modifier;
                                                        obj.ItemId = itemDetails.ItemId;
                                                        obj.Quantity = item.Quantity;
                                                        obj.InvoiceId = InvoiceID;
                                                        obj.SplitID = checkSplit.SplitID;
                                                        _db.MobileSplitItemModifier.Add(obj);
                                                        ErrorLogging.LogInfo("Before Split Item modifier of Item in Mobile Split Item modifier Table :");
                                                        _db.SaveChanges();
                                                        ErrorLogging.LogInfo("After Split Item modifier of Item in Mobile Split Item modifier Table :");
                                                    }
                                                }

                                                if (splitInvoice.ItemDiscounts != null)
                                                {
                                                    foreach (var item in splitInvoice.ItemDiscounts)
                                                    {
                                                        MobileSplitItemDiscount objdiscount = new MobileSplitItemDiscount();
                                                        objdiscount.Discount = item.Discount;
                                                        objdiscount.Price = item.Price;
                                                        objdiscount.ItemID = itemDetails.ItemId;
                                                        objdiscount.InvoiceId = InvoiceID;
                                                        objdiscount.Amount = item.Amount;
                                                        objdiscount.dollarOrPercent = item.DollarOrPercent;
                                                        objdiscount.SplitID = checkSplit.SplitID;
                                                        _db.MobileSplitItemDiscount.Add(objdiscount);
                                                        ErrorLogging.LogInfo("Before Split Item discount of Item in Mobile Split Item Discount Table :");
                                                        _db.SaveChanges();
                                                        ErrorLogging.LogInfo("After Split Item discount of Item in Mobile Split Item Discount Table :");
                                                    }
                                                }

                                                if (splitInvoice.ItemTax != null)
                                                {
                                                    foreach (var item in splitInvoice.ItemTax)
                                                    {
                                                        MobileSplitItemTaxInvoice objtax = new MobileSplitItemTaxInvoice();
                                                        objtax.TaxID = item.TaxId;
                                                        objtax.TaxName = item.TaxName;
                                                        objtax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                        objtax.ItemId = itemDetails.ItemId;
                                                        objtax.IsActive = true;
                                                        objtax.InvoiceId = InvoiceID;
                                                        objtax.Percentage = item.Percentage;
                                                        objtax.SplitID = checkSplit.SplitID;
                                                        _db.MobileSplitItemTaxInvoice.Add(objtax);
                                                        ErrorLogging.LogInfo("Before Split Item Tax of Item in Mobile Split Item Tax Table :");
                                                        _db.SaveChanges();
                                                        ErrorLogging.LogInfo("After Split Item Tax of Item in Mobile Split Item Tax Table :");
                                                    }
                                                }

                                                // Order-level split discounts are repeated for each
                                                // matching split row, each copy carrying this item's
                                                // key.
                                                if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                                {
                                                    foreach (var item in invoiceDetailRequest.SplitOrderDiscounts)
                                                    {
                                                        MobileSplitOrderDiscount objorderdiscount = new MobileSplitOrderDiscount
                                                        {
                                                            Discount = item.Discount,
                                                            Price = item.Price,
                                                            InvoiceId = InvoiceID,
                                                            amount = item.Amount,
                                                            dollarOrPercent = item.DollarOrPercent,
                                                            SplitID = checkSplit.SplitID,
                                                            ItemID = itemDetails.ItemId
                                                        };
                                                        _db.MobileSplitOrderDiscount.Add(objorderdiscount);
                                                        ErrorLogging.LogInfo("Before Split Order Discount of Item in Mobile Split Item Order Discount Table :");
                                                        _db.SaveChanges();
                                                        ErrorLogging.LogInfo("After Split Order Discount of Item in Mobile Split Item Order Discount Table :");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The response returns the request's split entries, now holding keys and
                    // remainders, plus the comma-joined key strings. In the non-table path both
                    // strings stay empty because keys go to the payment-detail row.
                    cashReceiptResponseData.SplitItems = invoiceDetailRequest.SplitItems;
                    cashReceiptResponseData.OrderItemIds = ItemID;
                    cashReceiptResponseData.SplitItemIds = SplitID;
                    response.ResponseData = cashReceiptResponseData;
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller gets the response as it stood, without
                // ResponseData and without a failure status set here.
                ErrorLogging.LogError(ex);
            }
            // Reached after normal completion or a caught exception; the two early failure returns
            // exit before ResponseData is set.
            return response;
        }
    }
}
