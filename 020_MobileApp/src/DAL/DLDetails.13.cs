/*
 * Reads an invoice's line items and their taxes, modifiers and discounts through the Entity
 * Framework context and maps each row onto the app's model types. GetItemDetailsByGuest opens its
 * own context, loads a guest's active items, and for each item calls GetItemModifiers,
 * GetItemDiscount and GetItemTaxInvoice. GetItemTaxInvoice opens a separate context on every call.
 * The split readers instead use a context passed in by the caller and leave disposing it to that
 * caller. All three tax readers move state tax, reduced state tax and municipal tax to the front,
 * in that order. Most methods swallow errors and return the list built so far;
 * GetSplitItemDiscountByID rethrows.
 */
using MobileApp.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Looks up the tax rows for one item on one invoice, using a fresh context that is
        /// disposed on return. Any exception is swallowed and whatever was added before it is
        /// returned. A null TaxId or ItemId reaching .Value, or a null TaxName reaching ToLower,
        /// would cause such an exception, so the result can then be empty or partial.
        /// </summary>
        public List<ItemTax> GetItemTaxInvoice(int ItemId, int invoiceId)
        {
            List<ItemTax> lstMobileItemTax = new List<ItemTax>();
            try
            {
                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                    List<MobileItemTaxInvoice> objItems = databaseEntities.MobileItemTaxInvoice.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId).ToList();
                    if (objItems != null)
                    {
                        foreach (MobileItemTaxInvoice tax in objItems)
                        {
                            // TaxValue and IsActive go through Convert, so null database values
                            // become 0 and false rather than throwing.
                            lstMobileItemTax.Add(new ItemTax
                            {
                                ID = tax.ID,
                                TaxId = tax.TaxId.Value,
                                TaxName = tax.TaxName,
                                InvoiceId = tax.InvoiceId,
                                TaxValue = Convert.ToDouble(tax.TaxValue),
                                ItemId = tax.ItemId.Value,
                                IsActive = Convert.ToBoolean(tax.IsActive),
                                Percentage = tax.Percentage
                            });
                        }
                        // Matching is a case-insensitive prefix test, and only the first match of
                        // each name is moved. Example: [City, Municipal Tax, State Tax, Reduced
                        // State Tax] becomes [State, City, Muni, Reduced], then [State, Reduced,
                        // City, Muni], then [State, Reduced, Muni, City]. A name starting "reduced
                        // state tax" does not match the "state tax" prefix.
                        ItemTax stateTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                        if (stateTax != null)
                        {
                            lstMobileItemTax.Remove(stateTax);
                            lstMobileItemTax.Insert(0, stateTax);
                        }
                        ItemTax ReducedStateTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                        if (ReducedStateTax != null)
                        {
                            lstMobileItemTax.Remove(ReducedStateTax);
                            // Math.Min keeps the index within 0..Count. When reduced state tax is
                            // the only tax, the list is empty after Remove, so it goes back in at
                            // 0.
                            lstMobileItemTax.Insert(Math.Min(1, lstMobileItemTax.Count), ReducedStateTax);
                        }
                        ItemTax muniTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                        if (muniTax != null)
                        {
                            lstMobileItemTax.Remove(muniTax);
                            int index = 0;
                            // Counts are taken after the municipal tax is removed. Zero remaining
                            // gives index 0 through Math.Min, one remaining gives index 1 (after
                            // that entry), and two or more give index 2, which follows state and
                            // reduced state tax when both are present.
                            if (lstMobileItemTax.Count == 1)
                            {
                                index = 1;
                            }
                            else
                            {
                                index = 2;
                            }
                            lstMobileItemTax.Insert(Math.Min(index, lstMobileItemTax.Count), muniTax);
                        }
                    }
                }
            }
            catch { }
            return lstMobileItemTax;
        }
        /// <summary>
        /// Same mapping and reordering as GetItemTaxInvoice, but it reads the split tax table for
        /// an item ID and invoice through the caller's context. InvoiceId and IsActive are left at
        /// their defaults on each ItemTax. Exceptions are swallowed and the partial list is
        /// returned.
        /// </summary>
        public List<ItemTax> GetSplitItemTaxInvoice(int ItemId, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemTax> lstMobileItemTax = new List<ItemTax>();
            try
            {
                // The query runs on the caller's context at ToList, so that context must still be
                // open when this is called.
                var lstItems = (from ti in databaseEntities.MobileSplitItemTaxInvoice
                                where (ti.ItemId == ItemId && ti.InvoiceId == invoiceId)
                                select ti).ToList();

                if (lstItems == null)
                    return lstMobileItemTax;
                foreach (var item in lstItems)
                {
                    lstMobileItemTax.Add(new ItemTax
                    {
                        ID = item.ID,
                        TaxId = item.TaxID.Value,
                        TaxName = item.TaxName,
                        TaxValue = Convert.ToDouble(item.TaxValue),
                        ItemId = item.ItemId.Value,
                        Percentage = item.Percentage
                    });
                }

                // The ordering rules are the same as for the invoice tax list: state tax first,
                // reduced state tax second, and municipal tax after them, each clamped to the list
                // size.
                ItemTax stateTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                if (stateTax != null)
                {
                    lstMobileItemTax.Remove(stateTax);
                    lstMobileItemTax.Insert(0, stateTax);
                }
                ItemTax ReducedStateTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                if (ReducedStateTax != null)
                {
                    lstMobileItemTax.Remove(ReducedStateTax);
                    lstMobileItemTax.Insert(Math.Min(1, lstMobileItemTax.Count), ReducedStateTax);
                }
                ItemTax muniTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                if (muniTax != null)
                {
                    lstMobileItemTax.Remove(muniTax);
                    int index = 0;
                    if (lstMobileItemTax.Count == 1)
                    {
                        index = 1;
                    }
                    else
                    {
                        index = 2;
                    }
                    lstMobileItemTax.Insert(Math.Min(index, lstMobileItemTax.Count), muniTax);
                }
            }
            catch { }
            return lstMobileItemTax;
        }
        /// <summary>
        /// Loads the modifiers recorded for one split on one invoice through the caller's context.
        /// A null Quantity becomes 0, and errors leave the list empty or partial.
        /// </summary>
        public List<ItemModifier> GetSplitItemModifiersByID(int SplitID, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemModifier> lstItemModifiers = new List<ItemModifier>();
            try
            {
                // Unlike the tax readers, this filters on SplitID rather than ItemId, so modifiers
                // of every item in the split are returned together.
                List<MobileSplitItemModifier> databaseRecords = databaseEntities.MobileSplitItemModifier.Where(x => x.SplitID == SplitID && x.InvoiceId == invoiceId).ToList();

                if (databaseRecords == null)
                    return lstItemModifiers;
                foreach (MobileSplitItemModifier eachItemModifier in databaseRecords)
                {
                    lstItemModifiers.Add(new ItemModifier
                    {
                        ModifierID = eachItemModifier.ModifierID,
                        Modifier = eachItemModifier.Modifier,
                        Price = eachItemModifier.Price,
                        Quantity = eachItemModifier.Quantity ?? 0,
                        InvoiceId = eachItemModifier.InvoiceId

                    });
                }
            }
            catch { }
            return lstItemModifiers;
        }
        /// <summary>
        /// Same as GetSplitItemTaxInvoice except that rows are selected by SplitID, so taxes of
        /// several items in one split can come back in one list before the reordering is applied.
        /// </summary>
        public List<ItemTax> GetSplitItemTaxInvoiceByID(int SplitID, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemTax> lstMobileItemTax = new List<ItemTax>();
            try
            {
                var lstItems = (from ti in databaseEntities.MobileSplitItemTaxInvoice
                                where (ti.SplitID == SplitID && ti.InvoiceId == invoiceId)
                                select ti).ToList();

                if (lstItems == null)
                    return lstMobileItemTax;
                foreach (var item in lstItems)
                {
                    lstMobileItemTax.Add(new ItemTax
                    {
                        ID = item.ID,
                        TaxId = item.TaxID.Value,
                        TaxName = item.TaxName,
                        TaxValue = Convert.ToDouble(item.TaxValue),
                        ItemId = item.ItemId.Value,
                        Percentage = item.Percentage
                    });
                }

                ItemTax stateTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                if (stateTax != null)
                {
                    lstMobileItemTax.Remove(stateTax);
                    lstMobileItemTax.Insert(0, stateTax);
                }
                ItemTax ReducedStateTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                if (ReducedStateTax != null)
                {
                    lstMobileItemTax.Remove(ReducedStateTax);
                    lstMobileItemTax.Insert(Math.Min(1, lstMobileItemTax.Count), ReducedStateTax);
                }
                ItemTax muniTax = lstMobileItemTax.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                if (muniTax != null)
                {
                    lstMobileItemTax.Remove(muniTax);
                    int index = 0;
                    if (lstMobileItemTax.Count == 1)
                    {
                        index = 1;
                    }
                    else
                    {
                        index = 2;
                    }
                    lstMobileItemTax.Insert(Math.Min(index, lstMobileItemTax.Count), muniTax);
                }
            }
            catch { }
            return lstMobileItemTax;
        }
        /// <summary>
        /// Maps split discounts by split and invoice. Unlike the other readers, the catch rethrows,
        /// so database or mapping errors reach the caller instead of producing an empty list.
        /// </summary>
        public List<ItemDiscount> GetSplitItemDiscountByID(int SplitID, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemDiscount> lstItemDiscounts = new List<ItemDiscount>();
            try
            {
                List<MobileSplitItemDiscount> databaseRecords = databaseEntities.MobileSplitItemDiscount.Where(x => x.SplitID == SplitID && x.InvoiceId == invoiceId).ToList();

                // An empty query result skips the loop and returns the empty list.
                if (databaseRecords != null && databaseRecords.Count > 0)
                {
                    foreach (var item in databaseRecords)
                    {
                        lstItemDiscounts.Add(new ItemDiscount
                        {
                            Discount = item.Discount,
                            Price = item.Price,
                            Amount = item.Amount,
                            DollarOrPercent = item.dollarOrPercent
                        });
                    }
                }
            }
            catch
            {
                throw;
            }
            return lstItemDiscounts;
        }

        /// <summary>
        /// Builds the item list for one guest on one invoice from active rows only. Each item also
        /// carries its modifiers, discounts and ordered taxes, fetched by separate calls per item.
        /// Any error, including a failing helper call, makes the method return an empty list.
        /// </summary>
        public List<Items> GetItemDetailsByGuest(int invoiceId, string GuestId)
        {
            List<Items> lstItems = new List<Items>();
            double totAmount = 0;
            try
            {

                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                    // GuestId is compared as a string here, but later converted to int for
                    // Guestid. A non-numeric value throws FormatException at that conversion,
                    // which the catch turns into an empty result.
                    List<MobileItemsDetails> databaseRecords = databaseEntities.MobileItemsDetails.Where(x => x.InvoiceId == invoiceId && x.GuestId == GuestId && x.IsActive == true).ToList();

                    if (databaseRecords != null && databaseRecords.Count > 0)
                    {
                        // Every returned item gets the same currentItemCount, which is the number
                        // of active rows found for this guest. For example, 3 rows give
                        // currentItemCount = 3 on each of the three items.
                        int currentItemCount = databaseRecords.Count;

                        totAmount = databaseRecords.Sum(x => x.Amount) ?? 0;
                        // Select is deferred, so the helper calls, including GetItemTaxInvoice
                        // opening its own context, run once per row only when ToList enumerates.
                        // The Remaining* amounts and LeftQuantityAfterSplit start equal to the
                        // full tax, other amount and quantity. FoodAmount is checked against
                        // Amount, not FoodAmount, before being copied.
                        IEnumerable<Model.Items> itemsQuery = databaseRecords.Select(item =>
                         new Model.Items
                         {
                             ItemId = item.ItemId,
                             ItemName = item.ItemName,
                             Amount = item.Amount == null ? 0 : item.Amount,
                             FoodAmount = item.Amount == null ? 0 : item.FoodAmount,
                             Quantity = item.Quantity == null ? 0 : item.Quantity,
                             ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
                             ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
                             IsRefunded = item.IsRefunded,
                             LeftQuantityAfterRefund = item.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(item.LeftQuantityAfterRefund),
                             IsInventoryItem = item.IsInventoryItem,
                             Label = item.Label == null ? string.Empty : item.Label,
                             Category = item.Category == null ? string.Empty : item.Category,
                             Discount = item.Discount == null ? 0 : item.Discount,
                             Guestid = Convert.ToInt32(item.GuestId),
                             Modifiers = GetItemModifiers(item.ItemId, invoiceId),
                             ItemDiscounts = GetItemDiscount(item.ItemId, invoiceId),
                             ItemTax = GetItemTaxInvoice(item.ItemId, invoiceId),
                             PrintedItemQuantity = item.ItemPrintedQuantity == null ? 0 : item.ItemPrintedQuantity,
                             RemainingItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
                             RemainingItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
                             LeftQuantityAfterSplit = item.Quantity == null ? 0 : item.Quantity ?? 0,
                             IsSplitItemPayment = item.IsSplitItemPayment,
                             currentItemCount = currentItemCount
                         });
                        // Enumerating inside the using block makes the projection run while the
                        // outer context is still open. If any row throws, the assignment never
                        // happens and lstItems stays empty.
                        lstItems = itemsQuery.ToList();
                    }
                }
            }
            catch
            {
            }
            // The result is empty when the guest has no active rows or when anything failed, so
            // callers cannot tell the two cases apart.
            return lstItems;
        }
    }
}
