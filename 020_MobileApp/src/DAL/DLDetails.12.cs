/*
 * Reads the stored modifiers, discounts and taxes of one item on one invoice and maps each
 * database row into the app's model types. GetItemModifiers, GetItemDiscount and
 * GetItemTaxInvoiceDetails each open and dispose their own MobileApp_Entities context, while the
 * split variants run on a context the caller passes in and leaves open. The modifier and tax
 * readers join their rows to group and tax tables and sort them by row ID, and the tax reader then
 * moves state, reduced state and municipal taxes to the front. Modifier and tax readers swallow
 * exceptions and return what they hold, while discount readers rethrow.
 */
using MobileApp.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// Returns the item's modifiers on the invoice in the order they were saved (ascending row
        /// ID), each with its modifier group name. The inner join keeps only rows whose group ID,
        /// with null read as 0, matches a MobileModifierGroup ID, so a modifier with no matching
        /// group is left out. A null Price becomes 0.
        /// </summary>
        public List<ItemModifier> GetItemModifiers(int ItemId, int invoiceId)
        {
            // Starts empty so a failing query still yields an empty list rather than null.
            List<ItemModifier> itemModifierList = new List<ItemModifier>();
            try
            {
                using (var databaseEntities = new MobileApp_Entities())
                {
                    // Loads the raw modifier rows with the same filter but without the group join;
                    // only the block below reads them.
                    List<MobileItemModifier> itemModifers = databaseEntities.MobileItemModifier.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId).ToList();
                    //Order modifier as it is saved
                    itemModifierList = (from MIM in databaseEntities.MobileItemModifier
                                        join MMG in databaseEntities.MobileModifierGroup
                                        on MIM.ModifierGroupID ?? 0 equals MMG.ID

                                        where MIM.ItemId == ItemId && MIM.InvoiceId == invoiceId
                                        orderby MIM.ID
                                        select new
                                        {
                                            // The anonymous pair keeps both rows so the following
                                            // Select can take modifier fields from MIM and the
                                            // group name from MMG.
                                            MIM = MIM,
                                            MMG = MMG
                                        }).Select(k => new ItemModifier()
                                        {
                                            ModifierID = k.MIM.ModifierID,
                                            Modifier = k.MIM.Modifier,
                                            Price = k.MIM.Price ?? 0,
                                            Quantity = k.MIM.Quantity,
                                            InvoiceId = k.MIM.InvoiceId,
                                            ID = k.MIM.ID,
                                            ModifierGroupID = k.MIM.ModifierGroupID,
                                            ModifierGroupName = k.MMG.ModifierGroup
                                        }).ToList();
                    
                    if (itemModifierList == null)
                    {
                        if (itemModifers != null)
                        {
                            foreach (MobileItemModifier item in itemModifers)
                            {
                                itemModifierList.Add(
                                                    new ItemModifier()
                                                    {
                                                        ModifierID = item.ModifierID,
                                                        Modifier = item.Modifier,
                                                        Price = item.Price ?? 0,
                                                        Quantity = item.Quantity,
                                                        InvoiceId = item.InvoiceId,
                                                        ID = item.ID,
                                                        ModifierGroupID = item.ModifierGroupID
                                                    });
                            }
                        }
                        
                    }
                }

               

            }
            catch (Exception exe)
            {

            }
            // Exceptions are swallowed above, so a failure returns the empty list, the same result
            // as an item with no modifiers.
            return itemModifierList;
        }

        /// <summary>
        /// Reads modifiers from MobileSplitItemModifier on the caller's context, which it neither
        /// creates nor disposes, so it runs inside the caller's unit of work. Rows come in the
        /// order the database returns them, no group join is done, and ID and group fields keep
        /// their defaults. A null Quantity becomes 0.
        /// </summary>
        public List<ItemModifier> GetSplitItemModifiers(int ItemId, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemModifier> itemModifierList = new List<ItemModifier>();
            try
            {
                List<MobileSplitItemModifier> itemModifers = databaseEntities.MobileSplitItemModifier.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId).ToList();

                if (itemModifers != null)
                {
                    foreach (MobileSplitItemModifier item in itemModifers)
                    {
                        itemModifierList.Add(
                                            new ItemModifier()
                                            {
                                                ModifierID = item.ModifierID,
                                                Modifier = item.Modifier,
                                                Price = item.Price,
                                                Quantity = item.Quantity ?? 0,
                                                InvoiceId = item.InvoiceId
                                            });
                    }
                }
            }
            catch (Exception exe)
            {

            }
            // Exceptions are swallowed, so a failed query returns an empty list.
            return itemModifierList;
        }
      
        /// <summary>
        /// Maps each MobileItemDiscount row for the item and invoice into an ItemDiscount, copying
        /// amount, dollar-or-percent flag, custom discount, check state and discount ID. A null
        /// Price becomes 0. Unlike the modifier reader, any exception reaches the caller, after the
        /// using block has disposed the context.
        /// </summary>
        public List<ItemDiscount> GetItemDiscount(int ItemId, int invoiceId)
        {

            List<ItemDiscount> itemDiscountList = new List<ItemDiscount>();

            try
            {
                using (var databaseEntities = new MobileApp_Entities())
                {
                    List<MobileItemDiscount> itemDiscounts = databaseEntities.MobileItemDiscount.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId ).ToList();
                    if (itemDiscounts != null)
                    {
                        foreach (MobileItemDiscount item in itemDiscounts)
                        {
                            itemDiscountList.Add(
                                                new ItemDiscount()
                                                {
                                                    Discount = item.Discount,
                                                    Price = item.Price ?? 0,
                                                    Amount=item.amount,
                                                    DollarOrPercent=item.dollarOrPercent,
                                                    CustomDiscount=item.CustomDiscount,
                                                    ID = item.ID,
                                                    IsCheck = item.IsCheck,
                                                    DiscountID = item.DiscountID
                                                });
                        }
                    }
                }
            }
            catch(Exception exe)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
            return itemDiscountList;
        }

        /// <summary>
        /// Split counterpart of GetItemDiscount running on the caller's context. It copies only
        /// Discount, Price, Amount, the dollar-or-percent flag and ID, so CustomDiscount, IsCheck
        /// and DiscountID keep their defaults. Errors are rethrown.
        /// </summary>
        public List<ItemDiscount> GetSplitItemDiscount(int ItemId, int invoiceId, MobileApp_Entities databaseEntities)
        {

            List<ItemDiscount> itemDiscountList = new List<ItemDiscount>();

            try
            {
                    List<MobileSplitItemDiscount> itemDiscounts = databaseEntities.MobileSplitItemDiscount.Where(x => x.ItemID == ItemId && x.InvoiceId == invoiceId).ToList();
                    // An empty result skips the loop and returns the empty list.
                    if (itemDiscounts != null && itemDiscounts.Count > 0)
                    {
                        foreach (MobileSplitItemDiscount item in itemDiscounts)
                        {
                            itemDiscountList.Add(
                                                new ItemDiscount()
                                                {
                                                    Discount = item.Discount,
                                                    Price = item.Price,
                                                    Amount = item.Amount,
                                                    DollarOrPercent = item.dollarOrPercent,
                                                    ID = item.ID
                                                });
                        }
                    }
              
            }
            catch (Exception exe)
            {
                throw;
            }
            return itemDiscountList;
        }


               /// <summary>
               /// Returns the item's taxes on the invoice, first in row ID order, then reordered so
               /// state tax, reduced state tax and municipal tax lead. The inner join on TaxId
               /// drops invoice taxes that have no MobileTax row. Exceptions are swallowed, and the
               /// list is returned as far as it was built.
               /// </summary>
               public List<ItemTax> GetItemTaxInvoiceDetails(int? ItemId, int? invoiceId)
        {
            List<ItemTax> itemTaxList = new List<ItemTax>();
            try
            {
                using (var databaseEntities = new MobileApp_Entities())
                {
                    //Order taxes as State tax, Municipal tax
                    List<ItemTax> invoiceTaxList = (from MIT in databaseEntities.MobileItemTaxInvoice
                                   join MT in databaseEntities.MobileTax
                                   on MIT.TaxId equals MT.TaxId

                                   where MIT.ItemId == ItemId && MIT.InvoiceId == invoiceId
                                   orderby MIT.ID
                                   select new
                                   {
                                       // Names, values and percentage come from the invoice row,
                                       // while the active, deleted, default and gateway flags come
                                       // from the tax table. Null active, deleted and default
                                       // flags are read as false.
                                       MIT = MIT,
                                       MT = MT
                                   }).Select(k => new ItemTax()
                                   {
                                       ID = k.MIT.ID,
                                       TaxId = k.MIT.TaxId.Value,
                                       TaxName = k.MIT.TaxName,
                                       TaxValue = k.MIT.TaxValue,
                                       ItemId = k.MIT.ItemId.Value,
                                       IsActive= k.MT.IsActive ?? false,
                                       Percentage = k.MIT.Percentage,
                                       IsDeleated = k.MT.IsDeleted ?? false,
                                       IsDefault = k.MT.IsDefault ?? false,
                                       IsGateWayTax = k.MT.IsGatewayTax,
                                       IsCheck = k.MIT.IsCheck,
                                   }).ToList();

                    if (invoiceTaxList != null)
                    {
                        //Find for state tax 
                        itemTaxList.AddRange(invoiceTaxList);
                        // Names are compared lowercased by prefix, so only the first tax whose
                        // name begins with "state tax" in any case moves to index 0. "reduced
                        // state tax" does not match this prefix. A null TaxName makes ToLower
                        // throw, and the catch then returns the list in its current order.
                        ItemTax statetax = itemTaxList.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                        if (statetax != null)
                        {
                            itemTaxList.Remove(statetax);
                            itemTaxList.Insert(0, statetax);
                        }
                        ItemTax reducedStatetax = itemTaxList.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                        if (reducedStatetax != null)
                        {
                            itemTaxList.Remove(reducedStatetax);
                            // Reduced state tax goes to index 1 whether or not a state tax was
                            // found. Math.Min keeps the index in range when it was the only tax.
                            itemTaxList.Insert(Math.Min(1, itemTaxList.Count), reducedStatetax);
                        }

                        ItemTax municipalTax = itemTaxList.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                        
                        if (municipalTax != null)
                        {
                            itemTaxList.Remove(municipalTax);
                            // After removal, the target is index 1 when one tax remains and index
                            // 2 otherwise, clamped to the count. Trace: [Municipal, City, State,
                            // Reduced] becomes [State, Municipal, City, Reduced] after the first
                            // move and [State, Reduced, Municipal, City] after the second.
                            // Removing Municipal leaves three taxes, so it returns to index 2,
                            // giving [State, Reduced, Municipal, City]. A lone Municipal tax gets
                            // index 2 clamped to 0.
                            int indexToInsert = 0;
                            if (itemTaxList.Count == 1)
                            {
                                indexToInsert = 1;
                            }
                            else
                            {
                                indexToInsert = 2;
                            }
                            itemTaxList.Insert(Math.Min(indexToInsert, itemTaxList.Count), municipalTax);
                        }
                    }

                }


            }
            catch (Exception exe)
            {
            }

            // On success this holds every joined tax; after a caught exception it may be empty or
            // only partly reordered.
            return itemTaxList;
        }

    }
}
