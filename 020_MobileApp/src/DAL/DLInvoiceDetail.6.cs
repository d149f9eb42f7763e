/*
 * Reads the modifier, discount and tax rows stored for one item or split on an invoice and copies
 * them into model lists. There are two families of methods. The regular readers open and dispose
 * their own MobileApp_Entities context. The split readers run on a context passed in by the
 * caller, who keeps ownership of it. Each tax reader reorders its result so that state tax comes
 * first, reduced state tax second and municipal tax third. The modifier and tax readers swallow
 * exceptions and return whatever they built, while the discount readers rethrow.
 */
using MobileApp.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLInvoiceDetail
    {
        /// <summary>
        /// This method is use to get item modifiers from ItemId and invoiceId
        /// </summary>
        /// <param name="ItemId"></param>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public List<ItemModifier> GetItemModifiers(int ItemId, int invoiceId)
        {
            // The result list exists before the try block, so it is returned, empty or partly
            // filled, when the query or the mapping throws.
            List<ItemModifier> objItemModifierList = new List<ItemModifier>();
            List<MobileItemModifier> listMobileInvoice;
            ItemModifier objItemModifier1;
            try
            {

                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                    // ToList runs the query at once, so every row is in memory before the per-row
                    // group lookups below start.
                    listMobileInvoice = databaseEntities.MobileItemModifier.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId).ToList();
                    
                    if (listMobileInvoice != null && listMobileInvoice.Count > 0)
                    {
                        foreach (MobileItemModifier objItemModifier in listMobileInvoice)
                        {
                            objItemModifier1 = new ItemModifier();
                            // Runs one extra query per modifier row to fetch its group name;
                            // FirstOrDefault yields null when no group row has that ID.
                            objItemModifier1.ModifierGroupName = databaseEntities.MobileModifierGroup.Where(x => x.ID == objItemModifier.ModifierGroupID).Select(x => x.ModifierGroup).FirstOrDefault();
                            // A missing group name becomes an empty string and a null Price
                            // becomes 0, so callers never see nulls in these two fields.
                            objItemModifierList.Add(new ItemModifier
                            {
                                ModifierID = objItemModifier.ModifierID,
                                Modifier = objItemModifier.Modifier,
                                Price = objItemModifier.Price ?? 0,
                                Quantity = objItemModifier.Quantity,
                                InvoiceId = objItemModifier.InvoiceId,
                                ID = objItemModifier.ID,
                                ModifierGroupID = objItemModifier.ModifierGroupID,
                                ModifierGroupName = objItemModifier1.ModifierGroupName == null ? string.Empty : objItemModifier1.ModifierGroupName,
                            });
                        }
                    }

                }

            }
            catch (Exception ex)
            {

            }
            // If a row fails midway, the rows already added are still returned and the exception
            // is discarded.
            return objItemModifierList;
        }
        /// <summary>
        /// This method is use to get item modifiers from ItemId and invoiceId when payment split
        /// </summary>
        /// <param name="ItemId"></param>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public List<ItemModifier> GetSplitItemModifiers(int ItemId, int invoiceId, MobileApp_Entities databaseEntities)
        {
            // Unlike GetItemModifiers, this method does not dispose the context it queries, so the
            // caller must keep it open for the call and dispose it afterwards.
            List<ItemModifier> objItemModifierList = new List<ItemModifier>();
            List<MobileSplitItemModifier> listMobileInvoice;
           
            try
            {             
                 // Filters split modifier rows by item and invoice; an empty match simply leaves
                 // the loop with nothing to do.
                 listMobileInvoice = databaseEntities.MobileSplitItemModifier.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId).ToList();
                if (listMobileInvoice == null)
                {
                    return objItemModifierList;
                }
                foreach (MobileSplitItemModifier objItemModifier in listMobileInvoice)
                {
                    // Only five fields are copied; ID, ModifierGroupID and ModifierGroupName keep
                    // their defaults. Quantity defaults to 0 when null, while Price is copied as
                    // stored.
                    objItemModifierList.Add(new ItemModifier
                    {
                        ModifierID = objItemModifier.ModifierID,
                        Modifier = objItemModifier.Modifier,
                        Price = objItemModifier.Price,
                        Quantity = objItemModifier.Quantity ?? 0,
                        InvoiceId = objItemModifier.InvoiceId,
                    });
                }
            }
            catch (Exception ex)
            {

            }
            return objItemModifierList;
        }
        /// <summary>
        /// This method is use to get item discounts which are added to each item
        /// </summary>
        /// <param name="ItemId"></param>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public List<ItemDiscount> GetItemDiscount(int ItemId, int invoiceId)
        {
            // The list is returned empty when the item has no discount rows on this invoice.
            List<ItemDiscount> objItemDiscountList = new List<ItemDiscount>();
            List<MobileItemDiscount> listMobileInvoice;
            try
            {
                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                    // The context is opened here and disposed when the using block ends, after the
                    // rows have been materialized by ToList.
                    listMobileInvoice = databaseEntities.MobileItemDiscount.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId).ToList();
                    if (listMobileInvoice != null)
                    {
                        foreach (MobileItemDiscount objDiscount in listMobileInvoice)
                        {
                            // A null Price maps to 0; the lowercase amount and dollarOrPercent
                            // columns feed Amount and DollarOrPercent.
                            objItemDiscountList.Add(new ItemDiscount
                            {
                                Discount = objDiscount.Discount,
                                Price = objDiscount.Price ?? 0,
                                Amount = objDiscount.amount,
                                DollarOrPercent = objDiscount.dollarOrPercent,
                                CustomDiscount = objDiscount.CustomDiscount,
                                ID = objDiscount.ID,
                                IsCheck = objDiscount.IsCheck,
                                DiscountID = objDiscount.DiscountID
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows with the original stack trace, so a database failure
                // reaches the caller instead of yielding an empty list.
                throw;
            }
            return objItemDiscountList;
        }
        /// <summary>
        /// This method is use to get item discounts which are added to each item when split payment
        /// </summary>
        /// <param name="ItemId"></param>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public List<ItemDiscount> GetSplitItemDiscount(int ItemId, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemDiscount> objItemDiscountList = new List<ItemDiscount>();
            List<MobileSplitItemDiscount> listMobileInvoice;
            try
            {
                // The split discount table names its item column ItemID, unlike ItemId on the
                // other tables.
                listMobileInvoice = databaseEntities.MobileSplitItemDiscount.Where(x => x.ItemID == ItemId && x.InvoiceId == invoiceId).ToList();
                if (listMobileInvoice != null && listMobileInvoice.Count > 0)
                {
                    foreach (MobileSplitItemDiscount objDiscount in listMobileInvoice)
                    {
                        // CustomDiscount, IsCheck and DiscountID are not copied for split
                        // discounts and keep their defaults.
                        objItemDiscountList.Add(new ItemDiscount
                        {
                            Discount = objDiscount.Discount,
                            Price = objDiscount.Price,
                            Amount = objDiscount.Amount,
                            DollarOrPercent = objDiscount.dollarOrPercent,
                            ID = objDiscount.ID,
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // As in GetItemDiscount, errors are passed on to the caller.
                throw;
            }
            return objItemDiscountList;
        }
        /// <summary>
        /// This method is use to get item tax details
        /// </summary>
        /// <param name="ItemId"></param>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        
        public List<ItemTax> GetItemTaxInvoiceDetails(int? ItemId, int? invoiceId)
        {
            // The item and invoice ids are nullable here, unlike in GetItemTaxInvoice, and are
            // compared directly in the query.
            List<ItemTax> objItemTaxList = new List<ItemTax>();
            List<ItemTax> listMobileInvoice;
            ItemTax itemState;
            ItemTax itemReducedState;
            ItemTax itemMunicipal;
            try
            {
                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                    // The inner join with MobileTax drops any invoice tax row whose TaxId has no
                    // matching MobileTax row. Flags come from the MobileTax row with null mapped
                    // to false, and rows are ordered by the invoice tax row ID before the
                    // reordering below.
                    listMobileInvoice = databaseEntities.MobileItemTaxInvoice
                        .Join(databaseEntities.MobileTax, MIT => MIT.TaxId, MT => MT.TaxId,
                            (MIT, MT) => new { MIT = MIT, MT = MT })
                              .Where(h => h.MIT.ItemId == ItemId && h.MIT.InvoiceId == invoiceId)
                              .OrderBy(h => h.MIT.ID)
                              .Select(m => new ItemTax()
                              {
                                  ID                =   m.MIT.ID,              
                                  TaxId             =   m.MIT.TaxId.Value,                     
                                  TaxName           =   m.MIT.TaxName,
                                  TaxValue          =   m.MIT.TaxValue,
                                  ItemId            =   m.MIT.ItemId.Value,
                                  IsActive          =   m.MT.IsActive ?? false,
                                  Percentage        =   m.MIT.Percentage,
                                  IsDeleated        =   m.MT.IsDeleted??false,
                                  IsDefault         =   m.MT.IsDefault??false,
                                  IsGateWayTax      =   m.MT.IsGatewayTax,
                                  IsCheck           =   m.MIT.IsCheck
                              }).ToList();
                    // Fix for Tax issues (Tax maths errors)
                    if (listMobileInvoice == null)
                    {
                        // Returns the still empty result list.
                        return objItemTaxList;
                    }
                    else
                    {
                        // The rows are copied into the result list so the moves below reorder that
                        // list in place.
                        objItemTaxList.AddRange(listMobileInvoice);

                        // Move State Tax to Top
                        itemState = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                        if (itemState != null)
                        {
                            objItemTaxList.Remove(itemState);
                            // Removing the item first and then inserting it keeps the list the
                            // same size and puts state tax at index 0.
                            objItemTaxList.Insert(0, itemState);
                        }

                        // Move Reduced State Tax to second place
                        itemReducedState = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                        if (itemReducedState != null)
                        {
                            objItemTaxList.Remove(itemReducedState);
                            // Math.Min keeps the index in range: if reduced state tax was the only
                            // row, the list is empty after removal and it goes back to index 0.
                            // Example: [County, Reduced, City] becomes [County, City], then
                            // [County, Reduced, City] again, because index 1 is used even when no
                            // state tax is present.
                            objItemTaxList.Insert(Math.Min(1, objItemTaxList.Count), itemReducedState);
                        }

                        // Move Municipal Tax after the State Taxes
                        itemMunicipal = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                        if (itemMunicipal != null)
                        {
                            objItemTaxList.Remove(itemMunicipal);

                            // The insert position depends on how many rows remain after the
                            // municipal row is removed.
                            int indexPos = 0;

                            // Ensure they are inserted in the correct locations
                            if (objItemTaxList.Count <= 1)
                            {
                                // With zero or one remaining rows, municipal is appended: [State,
                                // Municipal] becomes [State], then municipal goes in at index 1.
                                indexPos = objItemTaxList.Count;
                            }
                            else {
                                // Otherwise municipal goes to index 2. Example: [State, Reduced,
                                // Other, Municipal] becomes [State, Reduced, Municipal, Other].
                                // With [State, Other, Municipal] it lands after Other, because the
                                // index is fixed and does not depend on which state taxes are
                                // present.
                                indexPos = 2;
                            }
                            
                            objItemTaxList.Insert(indexPos, itemMunicipal);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Exceptions are discarded, so a failure anywhere returns the list as it stood at that
            // point.
            return objItemTaxList;
        }

        /// <summary>
        /// Reads tax rows for an item on an invoice without joining MobileTax, so every matching
        /// row is kept and IsActive comes from the invoice tax row itself; it then applies the same
        /// state, reduced state and municipal ordering as GetItemTaxInvoiceDetails.
        /// </summary>
        public List<ItemTax> GetItemTaxInvoice(int ItemId, int invoiceId)
        {
            List<ItemTax> objItemTaxList = new List<ItemTax>();
            List<MobileItemTaxInvoice> listMobileInvoice;
            ItemTax itemState;
            ItemTax itemReducedState;
            ItemTax itemMunicipal;
            
            try
            {            
                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                    // No OrderBy is applied, so the starting order before the moves is whatever
                    // the database returns.
                    listMobileInvoice = databaseEntities.MobileItemTaxInvoice.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId).ToList();
                    if (listMobileInvoice == null)
                    {
                        return objItemTaxList;
                    }
                    foreach (MobileItemTaxInvoice objItemTax in listMobileInvoice)
                    {
                        // TaxId.Value and ItemId.Value throw on a null column; the catch then
                        // returns the rows mapped so far, without reordering. Convert turns a null
                        // TaxValue into 0 and a null IsActive into false.
                        objItemTaxList.Add(new ItemTax
                        {
                            ID = objItemTax.ID,
                            TaxId = objItemTax.TaxId.Value,
                            TaxName = objItemTax.TaxName,
                            TaxValue = Convert.ToDouble(objItemTax.TaxValue),
                            ItemId = objItemTax.ItemId.Value,
                            IsActive = Convert.ToBoolean(objItemTax.IsActive),
                            Percentage = objItemTax.Percentage,
                        });
                    }

                    // Fix for Tax issues (Tax maths errors)

                    // Move State Tax to Top
                    itemState = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                    if (itemState != null)
                    {
                        objItemTaxList.Remove(itemState);
                        objItemTaxList.Insert(0, itemState);
                    }

                    // Move Reduced State Tax to second place
                    itemReducedState = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                    if (itemReducedState != null)
                    {
                        objItemTaxList.Remove(itemReducedState);
                        // Index 1 when other rows remain, index 0 when the list became empty on
                        // removal.
                        objItemTaxList.Insert(Math.Min(1, objItemTaxList.Count), itemReducedState);
                    }

                    // Move Municipal Tax after the State Taxes
                    itemMunicipal = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                    if (itemMunicipal != null)
                    {
                        objItemTaxList.Remove(itemMunicipal);

                        int indexPos = 0;

                        // Ensure they are inserted in the correct locations
                        if (objItemTaxList.Count <= 1)
                        {
                            // Appends when at most one row remains, so the index never exceeds the
                            // list size.
                            indexPos = objItemTaxList.Count;
                        }
                        else
                        {
                            // A fixed slot right after the two state tax positions.
                            indexPos = 2;
                        }

                        objItemTaxList.Insert(indexPos, itemMunicipal);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return objItemTaxList;
        }

        /// <summary>
        /// This method is use to get item tax details when payment split
        /// </summary>
        /// <param name="ItemId"></param>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public List<ItemTax> GetSplitItemTaxInvoice(int ItemId, int invoiceId, MobileApp_Entities databaseEntities)
        {
            // Works on the caller's context and leaves it open; the split table's tax id column is
            // TaxID.
            List<ItemTax> objItemTaxList = new List<ItemTax>();
            List<MobileSplitItemTaxInvoice> listMobileInvoice;
            try
            {             
                 listMobileInvoice = databaseEntities.MobileSplitItemTaxInvoice.Where(x => x.ItemId == ItemId && x.InvoiceId == invoiceId).ToList();
                if (listMobileInvoice == null)
                {
                    return objItemTaxList;
                }
                foreach (MobileSplitItemTaxInvoice objItemTax in listMobileInvoice)
                {
                    // IsActive is not copied and keeps its default; a null TaxID or ItemId throws
                    // and ends the mapping early.
                    objItemTaxList.Add(new ItemTax
                    {
                        ID = objItemTax.ID,
                        TaxId = objItemTax.TaxID.Value,
                        TaxName = objItemTax.TaxName,
                        TaxValue = Convert.ToDouble(objItemTax.TaxValue),
                        ItemId = objItemTax.ItemId.Value,
                        Percentage = objItemTax.Percentage,
                    });
                }

                // Fix for Tax issues (Tax maths errors)
                ItemTax itemState = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("state tax")).FirstOrDefault();
                if (itemState != null)
                {
                    objItemTaxList.Remove(itemState);
                    objItemTaxList.Insert(0, itemState);
                }

                ItemTax itemReducedState = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("reduced state tax")).FirstOrDefault();
                if (itemReducedState != null)
                {
                    objItemTaxList.Remove(itemReducedState);
                    // Math.Min(1, Count) prevents inserting past the end when reduced state tax
                    // was the only row.
                    objItemTaxList.Insert(Math.Min(1, objItemTaxList.Count), itemReducedState);
                }

                // Only the first row whose lowercase name starts with "municipal tax" is moved;
                // any further matches stay where they are.
                ItemTax itemMunicipal = objItemTaxList.Where(x => x.TaxName.ToLower().StartsWith("municipal tax")).FirstOrDefault();
                if (itemMunicipal != null)
                {
                    objItemTaxList.Remove(itemMunicipal);

                    int indexPos = 0;

                    // Ensure they are inserted in the correct locations
                    if (objItemTaxList.Count <= 1)
                    {
                        // With zero or one remaining rows the municipal row is appended at the
                        // end.
                        indexPos = objItemTaxList.Count;
                    }
                    else {
                        indexPos = 2;
                    }

                    // Index 2 is valid here because at least two rows remain in this branch.
                    objItemTaxList.Insert(indexPos, itemMunicipal);
                }
            }
            catch (Exception ex)
            {

            }
            // Errors are swallowed, so callers cannot tell a failed read from a split with no
            // taxes.
            return objItemTaxList;
        }

        /// <summary>
        /// Selects split modifiers by SplitID and invoice rather than by item, so modifiers from
        /// every item in that split come back in one list, mapped with the same fields as
        /// GetSplitItemModifiers.
        /// </summary>
        public List<ItemModifier> GetSplitItemModifiersByID(int SplitID, int invoiceId, MobileApp_Entities databaseEntities)
        {
            List<ItemModifier> objItemModifierList = new List<ItemModifier>();
            List<MobileSplitItemModifier> listMobileInvoice;
            try
            {                
                // The caller supplies and owns the context; this method neither creates nor
                // disposes it.
                listMobileInvoice = databaseEntities.MobileSplitItemModifier.Where(x => x.SplitID == SplitID && x.InvoiceId == invoiceId).ToList();
                if (listMobileInvoice == null)
                {
                    return objItemModifierList;
                }
                foreach (MobileSplitItemModifier objItemModifier in listMobileInvoice)
                {
                    // Quantity defaults to 0 when null; ID and the modifier group fields are left
                    // at their defaults.
                    objItemModifierList.Add(new ItemModifier
                    {
                        ModifierID = objItemModifier.ModifierID,
                        Modifier = objItemModifier.Modifier,
                        Price = objItemModifier.Price,
                        Quantity = objItemModifier.Quantity ?? 0,
                        InvoiceId = objItemModifier.InvoiceId,                       
                    });
                }
                             
            }
            catch (Exception ex)
            {

            }
            // Returns an empty list when nothing matches or when the query throws.
            return objItemModifierList;
        }
    }
}
