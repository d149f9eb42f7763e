/*
 * Reads an invoice's line items for one guest from the MobileApp_Entities data context and turns
 * each stored row into a Model.Items object for the caller. GetItemDetailsByTableGuest takes only
 * active rows. For rows marked for split payment, it totals the paid quantity, tax and OD amounts
 * recorded in MobileItemSplitDetails to work out what is still owed. It also fills modifiers,
 * discounts and tax for each item through three helper calls keyed by item id and invoice id.
 * GetItemDetailsByGuestRelease loads the same invoice and guest rows without the active filter,
 * and both methods swallow any exception, returning whatever had been collected before it.
 */
using MobileApp.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace MobileApp.DAL
{
   public partial class DLDetails
    {
        /// <summary>
        /// Builds the result row by row: each active item becomes exactly one Items entry, with
        /// nullable numbers mostly turned into 0 and nullable text into an empty string. Which of
        /// three mappings is used depends on the split flag and on whether split records exist for
        /// the item.
        /// </summary>
        public List<Items> GetItemDetailsByTableGuest(int invoiceId, string GuestId)
        {
            // Created before the try so the caller gets a list rather than null, even when the
            // query throws.
            List<Items> items = new List<Items>();
            try
            {
                // The context is disposed when this block ends; the helper calls for modifiers,
                // discounts and tax run while it is still open.
                using (MobileApp_Entities contain = new MobileApp_Entities())
                {
                    // Matches on invoice, exact guest id and IsActive; inactive rows are left out
                    // here but not in GetItemDetailsByGuestRelease.
                    List<MobileItemsDetails> itemsDetails = contain.MobileItemsDetails.Where(x => x.InvoiceId == invoiceId && x.GuestId == GuestId && x.IsActive == true).ToList();

                    if (itemsDetails != null && itemsDetails.Count > 0)
                    {
                        foreach (MobileItemsDetails item in itemsDetails)
                        {
                            if (item.IsSplitItemPayment)
                            {
                                // Split records are looked up by item id alone, so every split row
                                // for that ItemId counts toward the paid totals; this query runs
                                // once per split item.
                                List<MobileItemSplitDetails> itemSplitDetails = contain.MobileItemSplitDetails.Where(x => x.ItemID == item.ItemId).ToList();
                                if (itemSplitDetails != null && itemSplitDetails.Count > 0)
                                {
                                    // Nulls among the paid values are skipped by Sum, so a split
                                    // row with no PaidQuantity adds nothing rather than making the
                                    // total null.
                                    int PaidQuantity = itemSplitDetails.Sum(x => x.PaidQuantity).GetValueOrDefault();
                                    double PaidTaxAmount = itemSplitDetails.Sum(x => x.PaidItemTaxAmount).GetValueOrDefault();
                                    double PaidODAmount = itemSplitDetails.Sum(x => x.PaidItemODAmount).GetValueOrDefault();

                                    // Remaining values subtract what has been paid: with Quantity
                                    // 5 and split rows paying 2 and 1, LeftQuantityAfterSplit is
                                    // 2; with ItemTaxAmount 10 and paid tax of 3 and 2,
                                    // RemainingItemTaxAmount is 5. When the stored amount is null,
                                    // the remaining value is 0 rather than a negative number.
                                    items.Add(new MobileApp.Model.Items
                                        {
                                            ItemId = item.ItemId,
                                            ItemName = item.ItemName,
                                            Amount = item.Amount == null ? 0 : item.Amount,
                                            FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount,
                                            Quantity = item.Quantity == null ? 0 : item.Quantity,
                                            ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
                                            ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
                                            IsRefunded = item.IsRefunded,
                                            LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                            IsInventoryItem = item.IsInventoryItem,
                                            Category = item.Category == null ? string.Empty : item.Category,
                                            Discount = item.Discount == null ? 0 : item.Discount,
                                            Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                            Label = item.Label == null ? string.Empty : item.Label,
                                            ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                            ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                            RemainingItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount - PaidODAmount,
                                            RemainingItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount - PaidTaxAmount,
                                            PrintedItemQuantity = item.ItemPrintedQuantity == null ? 0 : item.ItemPrintedQuantity,
                                            LeftQuantityAfterSplit = item.Quantity == null ? 0 : (item.Quantity - PaidQuantity).GetValueOrDefault(),
                                            IsSplitItemPayment = item.IsSplitItemPayment,
                                            PaidItemODAmount = PaidODAmount,
                                            PaidItemTaxAmount = PaidTaxAmount
                                        });
                                }
                                else
                                {
                                    // Flagged for split but with no split rows yet: nothing counts
                                    // as paid, so remaining tax, OD amount and quantity equal the
                                    // full stored values, and the Paid fields keep their defaults.
                                    items.Add(new MobileApp.Model.Items
                                        {
                                            ItemId = item.ItemId,
                                            ItemName = item.ItemName,
                                            Amount = item.Amount == null ? 0 : item.Amount,
                                            FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount,
                                            Quantity = item.Quantity == null ? 0 : item.Quantity,
                                            ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
                                            ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
                                            IsRefunded = item.IsRefunded,
                                            LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                            IsInventoryItem = item.IsInventoryItem,
                                            Label = item.Label == null ? string.Empty : item.Label,
                                            Category = item.Category == null ? string.Empty : item.Category,
                                            Discount = item.Discount == null ? 0 : item.Discount,
                                            Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                            ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                            ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                            RemainingItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
                                            PrintedItemQuantity = item.ItemPrintedQuantity == null ? 0 : item.ItemPrintedQuantity,
                                            RemainingItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
                                            LeftQuantityAfterSplit = item.Quantity == null ? 0 : item.Quantity.GetValueOrDefault(),
                                            IsSplitItemPayment = item.IsSplitItemPayment
                                        });
                                }



                            }
                            else
                            {
                                // Ordinary item: remaining values equal the full amounts, as in
                                // the no-split-rows case, except that PrintedItemQuantity is
                                // copied as stored instead of having null turned into 0.
                                items.Add(new MobileApp.Model.Items
                                    {
                                        ItemId = item.ItemId,
                                        ItemName = item.ItemName,
                                        Amount = item.Amount == null ? 0 : item.Amount,
                                        FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount,
                                        Quantity = item.Quantity == null ? 0 : item.Quantity,
                                        ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
                                        ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
                                        IsRefunded = item.IsRefunded,
                                        LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                                        IsInventoryItem = item.IsInventoryItem,
                                        Label = item.Label == null ? string.Empty : item.Label,
                                        Category = item.Category == null ? string.Empty : item.Category,
                                        Discount = item.Discount == null ? 0 : item.Discount,
                                        Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                                        ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                                        PrintedItemQuantity = item.ItemPrintedQuantity,
                                        ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                                        RemainingItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
                                        RemainingItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
                                        LeftQuantityAfterSplit = item.Quantity == null ? 0 : item.Quantity.GetValueOrDefault(),
                                        IsSplitItemPayment = item.IsSplitItemPayment
                                    });
                            }

                        }
                    }

                }

            }
            catch
            {
            }
            // Reached both on success and after a swallowed exception; in the second case only
            // items added before the failure are returned.
            return items;
        }
        /// <summary>
        /// Loads every row for the invoice and guest, active or inactive, producing one Items entry
        /// per row; like the method above, it returns an empty list when nothing matches or when
        /// any exception is thrown.
        /// </summary>
        public List<Items> GetItemDetailsByGuestRelease(int invoiceId, string GuestId)
        {
            List<Items> items = new List<Items>();
            try
            {

                using (MobileApp_Entities contain = new MobileApp_Entities())
                {
                    List<MobileItemsDetails> itemsDetails = contain.MobileItemsDetails.Where(x => x.InvoiceId == invoiceId && x.GuestId == GuestId).ToList();
                    if (itemsDetails != null && itemsDetails.Count > 0)
                    {
                        items = itemsDetails.Select(item => new MobileApp.Model.Items

                        {

                        }).ToList<Items>();
                    }
                }

            }
            catch
            {
            }
            // Empty unless at least one row matched and the projection completed without throwing.
            return items;
        }

    }
}
