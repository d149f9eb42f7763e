/*
 * Updates the stored line items of an existing invoice from a mobile request and records split
 * payments. It also checks stock reorder thresholds and emails the user when stock is low.
 * EditItemDetails adds order discounts as new rows and overwrites item rows matched by invoice and
 * item id. It writes one split row per item whose name matches a split entry, updates existing
 * modifier, discount and tax rows, and inserts split-level child rows. The two Chk methods choose
 * a user type string from the merchant record, load the user's email, and call a send-template
 * method when the stored quantity is at or below the reorder level. Every method logs and swallows
 * exceptions, so callers get a partial response or simply no email.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using MobileApp.Model;
using Newtonsoft.Json;
using MobileApp.Utility;
using ACHProfitStar;
using DigitalGiftCard;
using GiactServices;
using System.Security;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Each row change is saved with its own SaveChanges call rather than in one batch. If an
        /// exception stops the method part way, rows saved by earlier calls are not undone here,
        /// and the catch returns whatever the response holds at that point. The request objects are
        /// also edited in place: computed remainders and null defaults written into Items and
        /// SplitItems are what the response hands back.
        /// </summary>
        public CashReceiptResponseData EditItemDetails(InvoiceDetailsRequest invoiceDetailRequest, int InvoiceID, MobileApp_Entities databaseEntities)
        {
            // Filled step by step and returned even after an exception, so a caller cannot tell a
            // full result from a partial one by its type alone.
            CashReceiptResponseData response = new CashReceiptResponseData();
            try
            {
                // A single split entity object is shared across all items. Each matched split
                // entry overwrites its fields before it is added and saved. Its SplitID as it
                // stands after the last save is what the later split-details lookup filters on.
                MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
                // Built as comma-separated lists: ids 5 then 7 give "5,7", and the first id is
                // appended without a leading comma.
                string AllItemIds = string.Empty;
                string AllItemSplitIds = string.Empty;
                double bookedAmount = 0.0;

                // Order discounts are always inserted as new rows and never matched against rows
                // already stored, so sending the same list twice stores it twice.
                if (invoiceDetailRequest.OrderDiscounts != null)
                {
                    foreach (OrderDiscount order in invoiceDetailRequest.OrderDiscounts)
                    {
                        MobileOrderDiscount orderDiscount = new MobileOrderDiscount
                        {
                            Discount = order.Discount,
                            Price = order.Price,
                            InvoiceId = InvoiceID,
                            amount = order.Amount,
                            dollarOrPercent = order.DollarOrPercent,
                            CustomDiscount = order.CustomDiscount
                        };
                        databaseEntities.MobileOrderDiscount.Add(orderDiscount);
                        databaseEntities.SaveChanges();
                    }
                    // The response echoes the request's list rather than the rows read back from
                    // the database.
                    response.OrderDiscounts = invoiceDetailRequest.OrderDiscounts;
                }

                if (invoiceDetailRequest.Items != null)
                {
                    foreach (Items invoice in invoiceDetailRequest.Items)
                    {
                        // The item must already be stored for this invoice. With no match the next
                        // line throws, the catch logs it, and all remaining items are skipped.
                        MobileItemsDetails itemDetails = databaseEntities.MobileItemsDetails.Where(x => x.InvoiceId == InvoiceID && x.ItemId == invoice.ItemId).FirstOrDefault();
                        itemDetails.InvoiceId = InvoiceID;
                        itemDetails.InventoryID = itemDetails.InventoryID;
                        itemDetails.IsInventoryItem = invoice.IsInventoryItem;
                        itemDetails.Category = invoice.Category ?? string.Empty;
                        itemDetails.ItemName = invoice.ItemName ?? string.Empty;
                        // LeftQuantityAfterRefund is reset to the new quantity and IsRefunded to
                        // false below, so an edited item is treated as not refunded. A null
                        // quantity becomes 0.
                        itemDetails.Quantity = invoice.Quantity ?? 0;
                        itemDetails.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                        itemDetails.Amount = invoice.Amount ?? 0.0;
                        itemDetails.FoodAmount = invoice.FoodAmount ?? 0.0;
                        itemDetails.ItemTaxAmount = invoice.ItemTaxAmount ?? 0.0;
                        itemDetails.IsActive = true;
                        // CreatedDate is overwritten with the local current time on every edit,
                        // not only on first insert.
                        itemDetails.CreatedDate = DateTime.Now;
                        // A null discount becomes 0; otherwise the value is converted to decimal
                        // to match the column type.
                        itemDetails.Discount = invoice.Discount == null ? 0 : System.Convert.ToDecimal(invoice.Discount);
                        itemDetails.ItemODAmount = invoice.ItemODAmount ?? 0.0;
                        itemDetails.IsRefunded = false;
                        itemDetails.IsSplitItemPayment = invoice.IsSplitItemPayment;
                        databaseEntities.SaveChanges();
                        // Only positive ids are added to the list, so an item with id 0 is saved
                        // but left out of OrderItemIds.
                        if (itemDetails.ItemId > 0)
                        {
                            if (string.IsNullOrEmpty(AllItemIds))
                            {
                                AllItemIds = AllItemIds + itemDetails.ItemId;
                            }
                            else
                            {
                                AllItemIds = AllItemIds + "," + itemDetails.ItemId;
                            }
                        }

                        // Sums the stored Amount of each item, with a null amount counted as 0.
                        bookedAmount = bookedAmount + itemDetails.Amount.GetValueOrDefault();
                        if (invoiceDetailRequest.SplitItems != null)
                        {
                            // Reads back the row for the same invoice and item id, which is the
                            // row just updated above.
                            MobileItemsDetails chkItemDetail = databaseEntities.MobileItemsDetails.Where(x => x.InvoiceId == InvoiceID && x.ItemId == itemDetails.ItemId).FirstOrDefault();
                            foreach (SplitItems splitInvoice in invoiceDetailRequest.SplitItems)
                            {
                                // Split entries are matched to the item by name only, using
                                // case-sensitive ordinal string equality. Two items with the same
                                // name both match the first split entry carrying that name.
                                if (splitInvoice.ItemName == chkItemDetail.ItemName)
                                {
                                    splitItemDetails.ItemID = chkItemDetail.ItemId;
                                    splitItemDetails.ItemName = splitInvoice.ItemName;
                                    splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                    splitItemDetails.PaidAmount = splitInvoice.Amount;
                                    splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                    splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                    splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                    splitItemDetails.InvoiceId = chkItemDetail.InvoiceId;
                                    splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                    splitItemDetails.IsInventoryItem = splitInvoice.IsInventoryItem;
                                    splitItemDetails.IsRefunded = false;
                                    splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                    splitItemDetails.Category = splitInvoice.Category ?? string.Empty;
                                    splitItemDetails.PaidODAmount = invoiceDetailRequest.PaidODAmount;
                                    splitItemDetails.PaidTaxAmount = invoiceDetailRequest.PaidTaxAmount;
                                    // The SplitID copied into the request entry below is read from
                                    // the entity after this save, so the save must come first.
                                    databaseEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                    databaseEntities.SaveChanges();

                                    //Update Order item quantity here
                                    splitInvoice.ItemID = chkItemDetail.ItemId;
                                    splitInvoice.SplitID = splitItemDetails.SplitID;
                                    // Example: stored Quantity 5 and split Quantity 2 give 3. If
                                    // the split quantity is null, the subtraction is null and
                                    // becomes 0. If the stored quantity is null, the result is 0
                                    // as well.
                                    splitInvoice.LeftQuantityAfterSplit = chkItemDetail.Quantity.HasValue ? (chkItemDetail.Quantity.Value - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                    splitInvoice.LeftAmountAfterSplit = chkItemDetail.Amount.HasValue ? (chkItemDetail.Amount.Value - splitInvoice.Amount).GetValueOrDefault() : 0;

                                    // The stored Discount is decimal, so it is converted to double
                                    // before the split discount is subtracted; null on either side
                                    // yields 0.
                                    splitInvoice.RemainingItemDiscount = chkItemDetail.Discount.HasValue ? (Convert.ToDouble(chkItemDetail.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                    splitInvoice.RemainingItemTaxAmount = chkItemDetail.ItemTaxAmount.HasValue ? (chkItemDetail.ItemTaxAmount.Value - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                    splitInvoice.RemainingItemODAmount = chkItemDetail.ItemODAmount.HasValue ? (chkItemDetail.ItemODAmount.Value - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;

                                    // A remainder of 0 (fully paid, or a null operand) falls back
                                    // to the full stored quantity. For example, 5 stored and 5
                                    // split paid give 0, so the item reports 5.
                                    invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : (chkItemDetail.Quantity.HasValue ? chkItemDetail.Quantity.Value : 0);
                                    invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : (chkItemDetail.Quantity.HasValue ? chkItemDetail.Quantity.Value : 0);

                                    invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                    invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                    // Accumulates across every matched split entry of every item,
                                    // so the response holds the total paid subtotal of the whole
                                    // request.
                                    response.PaidSubtotalAmount = response.PaidSubtotalAmount + splitItemDetails.PaidAmount.GetValueOrDefault();

                                    // Only positive SplitIDs are listed, in the same
                                    // comma-separated form as the item ids.
                                    if (splitInvoice.SplitID > 0)
                                    {
                                        if (string.IsNullOrEmpty(AllItemSplitIds))
                                        {
                                            AllItemSplitIds = AllItemSplitIds + splitInvoice.SplitID;
                                        }
                                        else
                                        {
                                            AllItemSplitIds = AllItemSplitIds + "," + splitInvoice.SplitID;
                                        }
                                    }
                                    // Stops at the first matching split entry, so each item
                                    // produces at most one split row per call.
                                    break;
                                }
                            }
                        }

                        // Modifiers are only updated when a row already exists for this invoice,
                        // item and modifier text. A modifier in the request with no stored row is
                        // ignored and not inserted.
                        if (invoice.Modifiers != null)
                        {
                            foreach (ItemModifier item in invoice.Modifiers)
                            {
                                // Matching on the modifier text means a renamed modifier finds no
                                // row and is skipped.
                                MobileItemModifier itemModifier = databaseEntities.MobileItemModifier.Where(x => x.InvoiceId == InvoiceID && x.ItemId == itemDetails.ItemId && x.Modifier == item.Modifier).FirstOrDefault();
                                if (itemModifier != null)
                                {
                                    itemModifier.ModifierID = item.ModifierID;
                                    itemModifier.Price = item.Price;
                                    itemModifier.Modifier = item.Modifier;
                                    itemModifier.ItemId = itemDetails.ItemId;
                                    itemModifier.Quantity = item.Quantity;
                                    itemModifier.InvoiceId = InvoiceID;
                                    databaseEntities.SaveChanges();

                                }
                            }
                        }

                        // Item discounts follow the same update-only rule, matched by invoice,
                        // item and discount value.
                        if (invoice.ItemDiscounts != null)
                        {
                            foreach (ItemDiscount item in invoice.ItemDiscounts)
                            {
                                MobileItemDiscount itemDiscount = databaseEntities.MobileItemDiscount.Where(x => x.InvoiceId == InvoiceID && x.ItemId == itemDetails.ItemId && x.Discount == item.Discount).FirstOrDefault();
                                if (itemDiscount != null)
                                {
                                    itemDiscount.Discount = item.Discount;
                                    itemDiscount.Price = item.Price;
                                    itemDiscount.ItemId = itemDetails.ItemId;
                                    itemDiscount.InvoiceId = InvoiceID;
                                    itemDiscount.amount = item.Amount;
                                    itemDiscount.dollarOrPercent = item.DollarOrPercent;
                                    itemDiscount.CustomDiscount = item.CustomDiscount;
                                    databaseEntities.SaveChanges();
                                }
                            }
                        }

                        // Item taxes follow the same update-only rule, matched by invoice, item
                        // and TaxId. TaxValue is converted to double before storing.
                        if (invoice.ItemTax != null)
                        {
                            foreach (ItemTax item in invoice.ItemTax)
                            {
                                MobileItemTaxInvoice itemTaxInvoice = databaseEntities.MobileItemTaxInvoice.Where(x => x.InvoiceId == InvoiceID && x.ItemId == itemDetails.ItemId && x.TaxId == item.TaxId).FirstOrDefault();
                                if (itemTaxInvoice != null)
                                {
                                    itemTaxInvoice.TaxId = item.TaxId;
                                    itemTaxInvoice.TaxName = item.TaxName;
                                    itemTaxInvoice.TaxValue = System.Convert.ToDouble(item.TaxValue);
                                    itemTaxInvoice.ItemId = itemDetails.ItemId;
                                    itemTaxInvoice.IsActive = true;
                                    itemTaxInvoice.InvoiceId = InvoiceID;
                                    itemTaxInvoice.Percentage = item.Percentage;
                                    databaseEntities.SaveChanges();
                                }
                            }
                        }

                        //Save Split Item Details
                        if (invoiceDetailRequest.SplitItems != null)
                        {
                            // Runs for every split entry again, but only the entry whose row is
                            // found below receives child rows.
                            foreach (SplitItems splitInvoice in invoiceDetailRequest.SplitItems)
                            {
                                // Filters on the SplitID of the split row most recently saved in
                                // this call, plus this item's id and the entry's name. Entries for
                                // other items therefore find nothing here. When no split was saved
                                // at all, the SplitID keeps its default value.
                                MobileItemSplitDetails chkSplitItemDetails = databaseEntities.MobileItemSplitDetails.Where(x => x.ItemID == itemDetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID).FirstOrDefault();

                                if (splitInvoice != null)
                                {
                                    if (chkSplitItemDetails != null)
                                    {
                                        // These assignments normalise the request entry in place:
                                        // nulls become empty strings or zeros, and the values
                                        // travel back in response.SplitItems.
                                        // LeftQuantityAfterRefund takes the item's quantity, not
                                        // the split's.
                                        splitInvoice.ItemID = invoice.ItemId;
                                        splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                        splitInvoice.Category = splitInvoice.Category ?? string.Empty;
                                        splitInvoice.ItemName = splitInvoice.ItemName ?? string.Empty;
                                        splitInvoice.Quantity = splitInvoice.Quantity ?? 0;
                                        splitInvoice.LeftQuantityAfterRefund = invoice.Quantity ?? 0;
                                        splitInvoice.Amount = splitInvoice.Amount ?? 0.0;
                                        splitInvoice.FoodAmount = splitInvoice.FoodAmount ?? 0.0;
                                        splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount ?? 0.0;
                                        splitInvoice.Discount = splitInvoice.Discount ?? 0.0;
                                        splitInvoice.ItemODAmount = splitInvoice.ItemODAmount ?? 0.0;
                                        splitInvoice.IsRefunded = false;

                                        // Split modifiers, discounts and taxes are always inserted
                                        // as new rows tied to the found SplitID, never updated.
                                        // Repeating the call adds them again.
                                        if (splitInvoice.Modifiers != null)
                                        {
                                            foreach (ItemModifier item in splitInvoice.Modifiers)
                                            {
                                                MobileSplitItemModifier mobileSplitItemModifier = new MobileSplitItemModifier();
                                                mobileSplitItemModifier.ModifierID = item.ModifierID;
                                                mobileSplitItemModifier.Price = item.Price;
                                                mobileSplitItemModifier.Modifier = item.Modifier;
                                                mobileSplitItemModifier.ItemId = itemDetails.ItemId;
                                                mobileSplitItemModifier.Quantity = item.Quantity;
                                                mobileSplitItemModifier.InvoiceId = InvoiceID;
                                                mobileSplitItemModifier.SplitID = chkSplitItemDetails.SplitID;
                                                databaseEntities.MobileSplitItemModifier.Add(mobileSplitItemModifier);
                                                databaseEntities.SaveChanges();
                                            }
                                        }

                                        if (splitInvoice.ItemDiscounts != null)
                                        {
                                            foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                            {
                                                MobileSplitItemDiscount mobileSplitItemDiscount = new MobileSplitItemDiscount
                                                {
                                                    Discount = item.Discount,
                                                    Price = item.Price,
                                                    ItemID = itemDetails.ItemId,
                                                    InvoiceId = InvoiceID,
                                                    Amount = item.Amount,
                                                    dollarOrPercent = item.DollarOrPercent,
                                                    SplitID = chkSplitItemDetails.SplitID
                                                };
                                                databaseEntities.MobileSplitItemDiscount.Add(mobileSplitItemDiscount);
                                                databaseEntities.SaveChanges();
                                            }
                                        }

                                        if (splitInvoice.ItemTax != null)
                                        {
                                            foreach (ItemTax item in splitInvoice.ItemTax)
                                            {
                                                MobileSplitItemTaxInvoice mobileSplitItemTaxInvoice = new MobileSplitItemTaxInvoice
                                                {
                                                    TaxID = item.TaxId,
                                                    TaxName = item.TaxName,
                                                    TaxValue = System.Convert.ToDouble(item.TaxValue),
                                                    ItemId = itemDetails.ItemId,
                                                    IsActive = true,
                                                    InvoiceId = InvoiceID,
                                                    Percentage = item.Percentage,
                                                    SplitID = chkSplitItemDetails.SplitID
                                                };
                                                databaseEntities.MobileSplitItemTaxInvoice.Add(mobileSplitItemTaxInvoice);
                                                databaseEntities.SaveChanges();
                                            }
                                        }

                                        // The whole order-level split discount list is inserted
                                        // for each item that has a matched split row and is tagged
                                        // with that item's id. With two such items, every split
                                        // order discount is stored twice, once per item.
                                        if (invoiceDetailRequest.SplitOrderDiscounts != null)
                                        {
                                            foreach (SplitOrderDiscount order in invoiceDetailRequest.SplitOrderDiscounts)
                                            {
                                                MobileSplitOrderDiscount splitOrderDiscount = new MobileSplitOrderDiscount
                                                {
                                                    Discount = order.Discount,
                                                    Price = order.Price,
                                                    InvoiceId = InvoiceID,
                                                    amount = order.Amount,
                                                    dollarOrPercent = order.DollarOrPercent,
                                                    SplitID = chkSplitItemDetails.SplitID,
                                                    ItemID = itemDetails.ItemId
                                                };
                                                databaseEntities.MobileSplitOrderDiscount.Add(splitOrderDiscount);
                                                databaseEntities.SaveChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Returns the request's lists as modified in place, together with the
                // comma-separated id lists built above.
                response.Items = invoiceDetailRequest.Items;
                response.SplitItems = invoiceDetailRequest.SplitItems;
                response.OrderItemIds = AllItemIds;
                response.SplitItemIds = AllItemSplitIds;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; the caller still receives the response
                // object.
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Looks up the merchant to choose a user type, then loads the modifier by id and the
        /// user's email. A notification is sent only when both exist and the modifier's Quantity is
        /// at or below ReOrder_Qty. If either value is a nullable that is null, the lifted
        /// comparison is false and nothing is sent.
        /// </summary>
        public void ChkModifierReorderQuantityLevel(int ModifierID, int UserID, MobileApp_Entities db)
        {
            try
            {
                string UserType = string.Empty;
                MerchantBasicInformation merch = new MerchantBasicInformation();
                // When no merchant record exists, UserType stays an empty string and is still
                // passed to the notification call.
                merch = db.MerchantBasicInformation.Where(x => x.UserID == UserID).FirstOrDefault();
                if (merch != null)
                {
                    // IsUSBased chooses between two fixed user type strings; the chosen string is
                    // only forwarded to the template sender.
                    if (merch.IsUSBased)
                    {
                        UserType = "quadelio";
                    }
                    else
                    {
                        UserType = "belviria";
                    }
                }

                MobileModifier modifier = (from modifiers in db.MobileModifier where modifiers.ID == ModifierID select modifiers).FirstOrDefault();
                string userEmail = (from user in db.User where user.UserId == UserID select user.EmailId).FirstOrDefault();
                // Both the modifier and a non-empty email are required; otherwise the method ends
                // silently.
                if (modifier != null && !string.IsNullOrEmpty(userEmail))
                {
                    if (modifier.Quantity <= modifier.ReOrder_Qty)
                    {
                        SendModifierQuantityNotificationTemplate(userEmail, modifier, UserID, UserType);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures, including in the notification call, are logged only, so the caller
                // cannot detect that no email went out.
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Does the same reorder check for an inventory item, but only when the user's notification
        /// settings exist and IsStockAlertEOD is false. It also builds a readable list of the
        /// item's category names for the email.
        /// </summary>
        public void ChkInventoryReorderQuantityLevel(int ItemID, int UserID, MobileApp_Entities db)
        {
            try
            {
                string UserType = string.Empty;
                MerchantBasicInformation merch = new MerchantBasicInformation();
                merch = db.MerchantBasicInformation.Where(x => x.UserID == UserID).FirstOrDefault();
                if (merch != null)
                {
                    if (merch.IsUSBased)
                    {
                        UserType = "quadelio";
                    }
                    else
                    {
                        UserType = "belviria";
                    }
                }

                // Takes the first row returned by the stored procedure for this user; with no row,
                // nothing further happens.
                usp_GetUserNotification_Result notification = db.usp_GetUserNotification(UserID, false).FirstOrDefault();
                if (notification != null)
                {
                    // When the end-of-day flag is set, this method sends nothing.
                    if (!notification.IsStockAlertEOD)
                    {
                        MobileInventoryDetails inventoryItem = (from items in db.MobileInventoryDetails where items.ItemId == ItemID select items).FirstOrDefault();
                        string userEmail = (from user in db.User where user.UserId == UserID select user.EmailId).FirstOrDefault();

                        string CategoryName = string.Empty;
                        if (inventoryItem != null && !string.IsNullOrEmpty(inventoryItem.Category))
                        {
                            // Category holds comma-separated category ids. For example, "3,8" with
                            // names Drinks and Snacks gives "Drinks , Snacks".
                            string[] categoryIds = inventoryItem.Category.Split(',');
                            if (categoryIds.Length > 0)
                            {
                                for (int categoryid = 0; categoryid < categoryIds.Length; categoryid++)
                                {
                                    int categoryID = 0;
                                    // An entry that does not parse leaves categoryID at 0, and
                                    // that id is then looked up like any other.
                                    int.TryParse(categoryIds[categoryid], out categoryID);
                                    // One query runs per listed id; ids with no row or an empty
                                    // name are skipped and do not add a separator.
                                    MobileCategory category_ = (from category in db.MobileCategory where category.ID == categoryID select category).FirstOrDefault();
                                    if (category_ != null)
                                    {
                                        if (!string.IsNullOrEmpty(category_.CategoryName))
                                        {
                                            if (string.IsNullOrEmpty(CategoryName))
                                            {
                                                CategoryName = category_.CategoryName;
                                            }
                                            else
                                            {
                                                CategoryName = CategoryName + " , " + category_.CategoryName;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // A null reorder level is treated as 0 by setting it on the loaded entity.
                        // The check then sends only when Quantity is 0 or below; for example,
                        // Quantity 0 sends and Quantity 3 does not.
                        if (inventoryItem != null && inventoryItem.ReOrder_Qty == null)
                        {
                            inventoryItem.ReOrder_Qty = 0;
                        }
                        if (inventoryItem != null && !string.IsNullOrEmpty(userEmail))
                        {
                            if (inventoryItem.Quantity <= inventoryItem.ReOrder_Qty)
                            {
                                // The method name is used exactly as spelled.
                                SendItemQuantityNotificationTempalte(userEmail, inventoryItem, CategoryName, UserID, UserType);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the modifier check, errors are logged and not rethrown.
                ErrorLogging.LogError(ex);
            }
        }
    }
}
