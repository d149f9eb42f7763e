/*
 * Records printed quantities for order items, reads one inventory item with its categories,
 * modifier groups and taxes, soft-deletes an item, lists active price types and fetches
 * deleted-record strings. Each public method opens its own MobileApp_Entities context. The helpers
 * GetCategories, GetModifierGroup, GetModifier and GetItemTax each open a further context per
 * call, so no entity is shared between them. Three methods resolve the caller through
 * usp_MultipleMobileMerchantIdByEmailId, using the result only for a log name or the message
 * language. Outcomes are reported through Status, StatusCode and a Message from resources, while
 * the lookup helpers and the GetDeleted methods have no catch and let exceptions reach their
 * caller.
 */
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Copies print quantities from the request onto MobileItemsDetails rows matched by ItemId
        /// and returns a Success or Failed response. For a table order it first walks every guest's
        /// items, stamping ModifiedDate in UTC, and writes one Fire Order table log for each
        /// top-level entry that has guests. It then runs the flat top-level pass. Non-table orders
        /// run only the flat pass. An absent or empty ItemQuantityDetails list gives
        /// PrintedItemQuantityNotUpdated with Failed.
        /// </summary>
        public PrintedItemResponseData UpdateInvoicePrintedItemData(UpdatePrintedDataRequest objupdatePrintedDataRequest)
        {
            // One log request object is reused for every Fire Order entry; every field is
            // reassigned before each SetLog call, so nothing from an earlier entry leaks into a
            // later one.
            TableLogRequest objTableLogRequest = new TableLogRequest();
            var objPrintedItemResponseData = new PrintedItemResponseData();
            // tableId and tableName stay 0 and empty unless an invoice matching InvoiceNumber is
            // found inside the guest loop. They keep the last found values across entries, so a
            // log for an entry whose guests have no items carries what an earlier entry found, or
            // these defaults.
            int tableId = 0;
            string tableName = string.Empty;
            // The language is fixed to English here; unlike the delete and price-type methods, no
            // user language lookup is done.
            string userLang = "en";
            string userName = String.Empty;
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    //Get name for log
                    var usersData = context.usp_MultipleMobileMerchantIdByEmailId(objupdatePrintedDataRequest.LoggedInUserName, objupdatePrintedDataRequest.ParentUserId).FirstOrDefault();
                    // When the caller is not found, userName stays empty and the table logs are
                    // written without an employee name; the quantity updates do not depend on this
                    // lookup.
                    if (usersData != null)
                    {
                        // A null UserId becomes 0 and a null IsSubUser becomes false before the
                        // name lookup.
                        userName = getEmployeeFirstNameById(context, usersData.UserId ?? 0, usersData.IsSubUser ?? false);
                    }
                    if (objupdatePrintedDataRequest.IsTableOrder)
                    {
                        // A null or empty item list goes to the Failed branch below without
                        // touching any item row.
                        if (objupdatePrintedDataRequest.ItemQuantityDetails != null && objupdatePrintedDataRequest.ItemQuantityDetails.Count > 0)
                        {
                            foreach (var item in objupdatePrintedDataRequest.ItemQuantityDetails)
                            {
                                // Entries without guests skip this block, so they get neither the
                                // per-guest update nor a log entry; the flat pass that follows
                                // still updates them.
                                if (item.GuestDetails != null && item.GuestDetails.Count > 0)
                                {
                                    foreach (var guestList in item.GuestDetails)
                                    {
                                        if (guestList.Items != null)
                                        {
                                            foreach (var guestItem in guestList.Items)
                                            {
                                                // Each guest item costs two queries: the item row by
                                                // ItemId, and the invoice by the request's
                                                // InvoiceNumber, which returns the same row on every
                                                // iteration.
                                                var objItemsWithQty = context.MobileItemsDetails.Where(x => x.ItemId == guestItem.ItemId).FirstOrDefault();
                                                var invoiceDetails = context.InvoiceDetails.Where(x => x.InvoiceNumber == objupdatePrintedDataRequest.InvoiceNumber).FirstOrDefault();
                                                if (invoiceDetails != null)
                                                {
                                                    // Convert.ToInt32 gives 0 for a null TableId.
                                                    tableId = Convert.ToInt32(invoiceDetails.TableId);
                                                    tableName = invoiceDetails.TableName;
                                                }    

                                                // Item ids unknown to MobileItemsDetails are
                                                // skipped. SaveChanges runs per item, so each update
                                                // commits on its own, and rows saved before a later
                                                // exception stay saved.
                                                if (objItemsWithQty != null)
                                                {
                                                    objItemsWithQty.ItemPrintedQuantity = guestItem.PrintQuantity;
                                                    objItemsWithQty.ModifiedDate = DateTime.UtcNow;
                                                    context.SaveChanges();
                                                }
                                            }
                                        }
                                    }
                                    // Written once per top-level entry with guests, after all of
                                    // its guests' items are processed, using the table found most
                                    // recently.
                                    objTableLogRequest.APIName = "UpdateInvoicePrintedItemData";
                                    objTableLogRequest.Action = "Fire Order";
                                    objTableLogRequest.TableName = tableName;
                                    objTableLogRequest.TableId = tableId;
                                    objTableLogRequest.EmployeeName = userName;
                                    objTableLogRequest.ActionId = MobileAppStaticValue.FireOrder;
                                    objTableLogRequest.TableLogId = 0;
                                    TableLogs.SetLog(objTableLogRequest);
                                }
                            }

                            // This second pass over the same entries sets ItemPrintedQuantity from
                            // each entry's own PrintQuantity. For an ItemId that also appeared as
                            // a guest item, this later write replaces the guest value: guest item
                            // 7 with PrintQuantity 2 and a top-level entry for item 7 with
                            // PrintQuantity 5 leave 5 stored. This pass does not change
                            // ModifiedDate.
                            foreach (var objItemsWithQty in objupdatePrintedDataRequest.ItemQuantityDetails)
                            {
                                var objItems = context.MobileItemsDetails.Where(x => x.ItemId == objItemsWithQty.ItemId).FirstOrDefault();
                                if (objItems != null)
                                {
                                    objItems.ItemPrintedQuantity = objItemsWithQty.PrintQuantity;
                                    context.SaveChanges();
                                }
                            }

                            // Success is reported whenever the list is non-empty, even if no
                            // ItemId matched a row.
                            objPrintedItemResponseData.Message = GenericHandler.GetResourceValue("PrintedItemQuantityUpdated", userLang);
                            objPrintedItemResponseData.Status = GenericHandler.GetResourceValue("Success", userLang);
                            objPrintedItemResponseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            return objPrintedItemResponseData;

                        }
                        else
                        {
                            objPrintedItemResponseData.Message = GenericHandler.GetResourceValue("PrintedItemQuantityNotUpdated", userLang);
                            objPrintedItemResponseData.Status = GenericHandler.GetResourceValue("Failed", userLang);
                            objPrintedItemResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objPrintedItemResponseData;
                        }
                    }
                    else
                    {
                        // Non-table orders skip guests and logging and only apply the top-level
                        // quantities, without changing ModifiedDate.
                        if (objupdatePrintedDataRequest.ItemQuantityDetails != null && objupdatePrintedDataRequest.ItemQuantityDetails.Count > 0)
                        {
                            foreach (var objItemsWithQty in objupdatePrintedDataRequest.ItemQuantityDetails)
                            {
                                var objItems = context.MobileItemsDetails.Where(x => x.ItemId == objItemsWithQty.ItemId).FirstOrDefault();
                                if (objItems != null)
                                {
                                    objItems.ItemPrintedQuantity = objItemsWithQty.PrintQuantity;
                                    context.SaveChanges();
                                }
                            }

                            objPrintedItemResponseData.Message = GenericHandler.GetResourceValue("PrintedItemQuantityUpdated", userLang);
                            objPrintedItemResponseData.Status = GenericHandler.GetResourceValue("Success", userLang);
                            objPrintedItemResponseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            return objPrintedItemResponseData;

                        }
                        else
                        {
                            objPrintedItemResponseData.Message = GenericHandler.GetResourceValue("PrintedItemQuantityNotUpdated", userLang);
                            objPrintedItemResponseData.Status = GenericHandler.GetResourceValue("Failed", userLang);
                            objPrintedItemResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objPrintedItemResponseData;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On an exception, Status is the name of MessageLog.Failed rather than resource
                // text, and Message stays unset; updates already saved are not rolled back.
                objPrintedItemResponseData.Status = MessageLog.Failed.ToString();
                objPrintedItemResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return objPrintedItemResponseData;
        }

        #region Date Time Conversion UTC To Local and Local to UTC datetime
        /// <summary>
        /// This method is used to get dateTime from user and to change that time into UTC Datetime which is to be save into DataBase.
        /// </summary>
        /// <param name="localDatetime"></param>
        /// <returns>Datetime</returns>
        public DateTime SetDateTimeInUTC(DateTime localDatetime)
        {
            // ToUniversalTime treats a value of Kind Local or Unspecified as server local time and
            // returns a Utc value unchanged, so the conversion uses the server's time zone, not
            // the user's.
            DateTime utcDatetime = localDatetime.ToUniversalTime();
            return utcDatetime;
        }
        /// <summary>
        /// This method is used to get UTC datetime from database and to change that time into Local Datetime which is to send to UI.
        /// </summary>
        /// <param name="uTCDatetime"></param>
        /// <returns>Datetime</returns>
        public DateTime GetLocalDateTimeFromUTC(DateTime uTCDatetime)
        {
            // ToLocalTime treats Kind Unspecified as UTC and leaves a Local value unchanged; the
            // result is in the server's time zone.
            DateTime locat = uTCDatetime.ToLocalTime();
            return locat;
        }
        #endregion

        /// <summary>
        /// method to Get inventory Item details
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public InventoryItemDetailResponseData GetInventoryItemDetails(int ItemId)
        {
            // Loads one item through usp_GetInventoryDetailsByItemId and maps it with its
            // categories, modifier groups and taxes, then adds the merchant's cash discount and
            // the item's active tax rows. The result is Success when the procedure returns a row
            // and Failed otherwise or on an exception.
            InventoryItemDetailResponseData inventoryItemResponse = new InventoryItemDetailResponseData();
            string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
            // The image path is BucketPath, CreditMerchantID, UserId, this folder and the file
            // name. With BucketPath "B/", CreditMerchantID 7, UserId 12 and ImagePath "a.png", it
            // is "B/7/12/Items/a.png"; an empty ImagePath gives an empty string.
            string subDirectory = "/Items";
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    // The projection runs in memory over the procedure's result, which is why it
                    // can call GetCategories, GetModifierGroup and GetItemTax. FirstOrDefault
                    // stops after the first row, so only that row is mapped and those helpers run
                    // once.
                    inventoryItemResponse.ResponseData = context.usp_GetInventoryDetailsByItemId(ItemId).Select(x => new InventoryItemDetailResponse
                    {
                        ItemId = x.ItemId,
                        ItemName = x.ItemName,
                        Price = Convert.ToDouble(x.Amount),
                        ItemDescription = x.ItemDesc,
                        ImagePath = string.IsNullOrEmpty(x.ImagePath) ? string.Empty : bucketPath + x.CreditMerchantID + '/' + x.UserId + subDirectory + '/' + x.ImagePath,
                        IsTaxable = Convert.ToBoolean(x.IsTaxable),
                        ProductCode = x.UPCCode,
                        IsInventoryItem = true,
                        PriceType = x.PriceType,
                        PriceUnit = x.PriceUnit,
                        TaxRates = x.TaxRates,
                        Cost = Convert.ToDouble(x.Cost),
                        Category = x.Category,
                        categories = GetCategories(x.Category),
                        modifierGroups = GetModifierGroup(x.ModifierGroupID),
                        ModifierGroupId = x.ModifierGroupID,
                        PriceTypeID = x.PriceTypeID,
                        ModifierID = x.ModifierID,
                        ItemTax = GetItemTax(x.ItemId),
                        IsDefaultTax = x.IsDefaultTax,
                        Quantity = x.Quantity ?? 0,
                        ReOrder_Qty = x.ReOrder_Qty ?? 0,
                        LabelID = x.LabelID == null ? null : x.LabelID,
                        CashDiscountEnable = x.CashDiscountEnable ?? false,
                        UserId = x.UserId,
                        AmountAfterDiscount = x.AmountAfterDiscount == null ? 0 : Convert.ToDouble(x.AmountAfterDiscount)
                    }).FirstOrDefault();

                    // The cash discount comes from the merchant's MobileUserVerification row; a
                    // UserId of 0 or a missing row leaves Discount at its default.
                    if (inventoryItemResponse.ResponseData != null)
                    {
                        var userId = inventoryItemResponse.ResponseData.UserId;
                        if (userId > 0)
                        {
                            var objMerchant = context.MobileUserVerification.Where(x => x.UserId == inventoryItemResponse.ResponseData.UserId).FirstOrDefault();
                            if (objMerchant != null)
                            {
                                inventoryItemResponse.ResponseData.Discount = Convert.ToDouble(objMerchant.DiscountOnCash);
                            }
                        }
                        //Item tax 
                        var objItemTax = context.MobileItemTax.Where(x => x.ItemId == ItemId && x.IsActive == true).ToList();
                        // When the item has active tax rows, this list replaces the one GetItemTax
                        // built in the projection. It keeps query order instead of GetItemTax's
                        // state, reduced, municipal ordering and also fills IsActive. With no
                        // active rows, the empty GetItemTax result stays.
                        if (objItemTax.Count > 0)
                        {
                            var itemTaxList = objItemTax.Select(x => new ItemTax
                            {
                                TaxId = x.TaxId.Value,
                                TaxName = x.TaxName,
                                TaxValue = Convert.ToDouble(x.TaxValue),
                                ItemId = x.ItemId.Value,
                                ID = x.ID,
                                IsActive = x.IsActive ?? false
                            }).ToList();
                            inventoryItemResponse.ResponseData.ItemTax = itemTaxList;
                        }
                    }

                    // Status depends only on whether the procedure returned a row; a missing
                    // merchant or missing taxes do not cause failure.
                    if (inventoryItemResponse.ResponseData != null)
                    {
                        inventoryItemResponse.Status = MessageLog.Success.ToString();
                        inventoryItemResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        inventoryItemResponse.Status = MessageLog.Failed.ToString();
                        inventoryItemResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                inventoryItemResponse.Status = MessageLog.Failed.ToString();
                inventoryItemResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return inventoryItemResponse;
        }

        /// <summary>
        /// method to delete inventory Item
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <param name="ItemId"></param>
        /// <param name="ParentUserId"></param>
        /// <returns></returns>
        public InventoryItemResponse DeleteInventoryItem(string LoggedInUserName, int ItemId, int ParentUserId)
        {
            // Soft-deletes an inventory item by ItemId and returns a one-element list describing
            // it. The caller lookup only picks the message language; the delete goes ahead whether
            // or not the caller is found.
            InventoryItemResponse responseData = new InventoryItemResponse();
            List<InventoryItemDetailResponse> objListInventoryItem = new List<InventoryItemDetailResponse>();
            string userLang = "en";
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    var objCheckMerchant = context.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    // Without a matching caller the messages stay in English.
                    if (!object.Equals(objCheckMerchant, null))
                    {
                        //Getting UserLanguage
                        userLang = GetUserLanguage(Convert.ToInt32(objCheckMerchant.UserId), Convert.ToBoolean(objCheckMerchant.IsSubUser));
                    }
                    // The lookup does not filter on IsDeleted, so calling again on an already
                    // deleted item succeeds again and rewrites ModifiedBy and ModifiedDate.
                    var inventoryItem = context.MobileInventoryDetails.Where(x => x.ItemId == ItemId).FirstOrDefault();
                    if (!object.Equals(inventoryItem, null))
                    {
                        // The row is kept and only flagged; ModifiedDate here is server local
                        // time, while UpdateInvoicePrintedItemData stamps UTC.
                        inventoryItem.IsDeleted = true;
                        inventoryItem.ModifiedBy = LoggedInUserName;
                        inventoryItem.ModifiedDate = DateTime.Now;
                        context.SaveChanges();
                        // Category holds a comma-separated id list. Every listed category that
                        // exists gets its ModifiedDate set to now, saved one at a time; for
                        // example "3,5" touches categories 3 and 5.
                        if (!string.IsNullOrEmpty(inventoryItem.Category))
                        {
                            var categoryIDs = inventoryItem.Category.Split(',');
                            if (categoryIDs.Length > 0)
                            {
                                for (int i = 0; i < categoryIDs.Length; i++)
                                {
                                    int cat_Int = 0;
                                    // A part that does not parse leaves cat_Int at 0, and Find
                                    // looks up key 0. Surrounding spaces are fine because
                                    // Int32.TryParse allows leading and trailing white space.
                                    Int32.TryParse(categoryIDs[i], out cat_Int);
                                    var ct = context.MobileCategory.Find(cat_Int);
                                    if (ct != null)
                                    {
                                        ct.ModifiedDate = DateTime.Now;
                                        context.SaveChanges();
                                    }
                                }
                            }
                        }
                        objListInventoryItem.Add(new InventoryItemDetailResponse()
                        {
                            ItemId = ItemId,
                            IsDeleted = true,
                            ItemName = inventoryItem.ItemName,
                            Quantity = inventoryItem.Quantity,
                            ReOrder_Qty = inventoryItem.ReOrder_Qty,
                            Discount = Convert.ToDouble(inventoryItem.Discount),
                            AmountAfterDiscount = Convert.ToDouble(inventoryItem.AmountAfterDiscount),
                            IsTaxable = inventoryItem.IsTaxable
                        });
                        if (objListInventoryItem != null)
                        {
                            responseData.ResponseData = objListInventoryItem;
                        }
                        // Success messages use the caller's language, or English when the caller
                        // was not found.
                        responseData.Message = GenericHandler.GetResourceValue("ItemDeleted", userLang);
                        responseData.Status = GenericHandler.GetResourceValue("Success", userLang);
                        responseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        responseData.Message = GenericHandler.GetResourceValue("DataNotFound", userLang);
                        responseData.Status = GenericHandler.GetResourceValue("Failed", userLang);
                        responseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message uses whatever language was resolved before the failure, which is
                // English if the lookup had not finished.
                responseData.Message = GenericHandler.GetResourceValue("DataNotFound", userLang);
                responseData.Status = GenericHandler.GetResourceValue("Failed", userLang);
                responseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return responseData;
        }


        /// <summary>
        /// method to Get Category
        /// </summary>
        /// <param name="CategoryID"></param>
        /// <returns></returns>
        public List<Category> GetCategories(string CategoryID)
        {
            // Turns a comma-separated id string into Category objects, keeping only ids whose
            // MobileCategory rows exist and are active, in the string's order. Null or empty input
            // gives an empty list without opening a context.
            List<Category> categories = new List<Category>();
            if (!string.IsNullOrEmpty(CategoryID))
            {
                string[] nos = CategoryID.Split(',');
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    for (int key = 0; key < nos.Length; key++)
                    {
                        int cat_Int = 0;
                        // Unparseable parts become 0. For "4,x,4" it looks up 4, 0 and 4; if 4 is
                        // active it appears twice, and the second Find for 4 is answered from the
                        // context's tracked entities without a new query.
                        Int32.TryParse(nos[key], out cat_Int);
                        var objCategory = context.MobileCategory.Find(cat_Int);
                        if (objCategory != null && objCategory.IsActive)
                        {
                            // Dates become strings through Convert.ToString, so their format
                            // follows the current thread culture.
                            categories.Add(new Category
                            {
                                ID = Convert.ToInt32(objCategory.ID),
                                CategoryName = objCategory.CategoryName,
                                IsActive = objCategory.IsActive,
                                CreatedBy = objCategory.CreatedBy,
                                CreatedDate = Convert.ToString(objCategory.CreatedDate),
                                ModifiedBy = objCategory.ModifiedBy,
                                ModifiedDate = Convert.ToString(objCategory.ModifiedDate)
                            });
                        }
                    }
                }
            }
            return categories;
        }

        /// <summary>
        /// method to Get ModifierGroup
        /// </summary>
        /// <param name="ModifierGroupID"></param>
        /// <returns></returns>
        public List<ModifierGroup> GetModifierGroup(string ModifierGroupID)
        {
            // Uses the same parsing as GetCategories over MobileModifierGroup: active groups only,
            // input order kept, bad parts read as 0, and an empty list for empty input. Each kept
            // group also gets its modifiers through GetModifier, which opens another context per
            // group.
            List<ModifierGroup> modifiersGroup = new List<ModifierGroup>();
            if (!string.IsNullOrEmpty(ModifierGroupID))
            {
                string[] nos = ModifierGroupID.Split(',');
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    for (int key = 0; key < nos.Length; key++)
                    {
                        int modifiergroup_Int = 0;
                        Int32.TryParse(nos[key], out modifiergroup_Int);
                        var objModifierGroup = context.MobileModifierGroup.Find(modifiergroup_Int);
                        if (objModifierGroup != null && objModifierGroup.IsActive)
                        {
                            // A null Maximum or Minimum becomes 0, and a group whose ID is 0 gets
                            // null instead of a modifier list.
                            modifiersGroup.Add(new ModifierGroup
                            {
                                id = Convert.ToInt32(objModifierGroup.ID),
                                ModifierGroupName = objModifierGroup.ModifierGroup,
                                IsActive = objModifierGroup.IsActive,
                                CreatedBy = objModifierGroup.CreatedBy,
                                CreatedDate = Convert.ToString(objModifierGroup.CreatedDate),
                                Maximum = objModifierGroup.Maximum == null ? 0 : objModifierGroup.Maximum,
                                Minimum = objModifierGroup.Minimum == null ? 0 : objModifierGroup.Minimum,
                                ModifiedBy = objModifierGroup.ModifiedBy,
                                ModifiedDate = Convert.ToString(objModifierGroup.ModifiedDate),
                                modifiers = objModifierGroup.ID == 0 ? null : GetModifier(Convert.ToInt32(objModifierGroup.ID))
                            });
                        }
                    }
                }
            }
            return modifiersGroup;
        }

        /// <summary>
        /// method to Get Modifiers
        /// </summary>
        /// <param name="ModifierID"></param>
        /// <returns></returns>
        public List<ModifierRequest> GetModifiers(string ModifierID)
        {
            // Resolves a comma-separated list of modifier ids to active MobileModifier rows in
            // input order, with the same parsing rules as GetCategories. Unlike GetModifier, these
            // entries carry no Price or ModifierGroupID.
            List<ModifierRequest> modifiers = new List<ModifierRequest>();
            if (!string.IsNullOrEmpty(ModifierID))
            {
                string[] nos = ModifierID.Split(',');
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    for (int key = 0; key < nos.Length; key++)
                    {
                        int modifier_Int = 0;
                        Int32.TryParse(nos[key], out modifier_Int);
                        var objModifier = context.MobileModifier.Find(modifier_Int);
                        if (objModifier != null && objModifier.IsActive)
                        {
                            modifiers.Add(new ModifierRequest
                            {
                                ModifierID = Convert.ToInt32(objModifier.ID),
                                ModifierName = objModifier.Modifier,
                                IsActive = objModifier.IsActive,
                                CreatedBy = objModifier.CreatedBy,
                                CreatedDate = Convert.ToString(objModifier.CreatedDate),
                                ModifiedBy = objModifier.ModifiedBy,
                                ModifiedDate = Convert.ToString(objModifier.ModifiedDate)
                            });
                        }
                    }
                }
            }
            return modifiers;
        }

        /// <summary>
        /// method to Get Modifiers for modifier group
        /// </summary>
        /// <param name="ModifierGroupID"></param>
        /// <returns></returns>
        public List<ModifierRequest> GetModifier(int ModifierGroupID)
        {
            // Returns a list of zero or one modifier. The argument is passed to Find on
            // MobileModifier, so it is matched against that table's primary key, and the row is
            // kept only if it exists and is active.
            List<ModifierRequest> modifiers = new List<ModifierRequest>();
            using (MobileApp_Entities context = new MobileApp_Entities())
            {
                var objModifier = context.MobileModifier.Find(ModifierGroupID);
                if (objModifier != null && objModifier.IsActive)
                {
                    // ModifierGroupID.Value throws InvalidOperationException when the column is
                    // null; with no catch here, that exception reaches GetModifierGroup and its
                    // callers.
                    modifiers.Add(new ModifierRequest
                    {
                        ModifierID = Convert.ToInt32(objModifier.ID),
                        ModifierName = objModifier.Modifier,
                        Price = Convert.ToDouble(objModifier.Price),
                        IsActive = objModifier.IsActive,
                        CreatedBy = objModifier.CreatedBy,
                        CreatedDate = Convert.ToString(objModifier.CreatedDate),
                        ModifiedBy = objModifier.ModifiedBy,
                        ModifiedDate = Convert.ToString(objModifier.ModifiedDate),
                        ModifierGroupID = objModifier.ModifierGroupID.Value
                    });
                }
            }
            return modifiers;
        }

        /// <summary>
        /// method to Get Item tax
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public List<ItemTax> GetItemTax(int ItemId)
        {
            // Collects the item's active MobileItemTax rows, then reorders them by name prefix in
            // three steps: state, then reduced, then municipal.
            List<ItemTax> itemTax = new List<ItemTax>();
            using (MobileApp_Entities context = new MobileApp_Entities())
            {
                // With no matching rows the list stays empty, and none of the reorder steps below
                // moves anything.
                var objItemTax = context.MobileItemTax.Where(x => x.ItemId == ItemId && x.IsActive == true).ToList();
                if (objItemTax != null)
                {
                    foreach (MobileItemTax tax in objItemTax)
                    {
                        // TaxId.Value and ItemId.Value throw when the column is null, and IsActive
                        // is not set here.
                        itemTax.Add(new ItemTax()
                        {
                            ID = tax.ID,
                            TaxId = tax.TaxId.Value,
                            TaxName = tax.TaxName,
                            TaxValue = Convert.ToDouble(tax.TaxValue),
                            ItemId = tax.ItemId.Value
                        });
                    }
                    //Set state tax always at Index 0.
                    var firstStateTax = itemTax.Where(x => x.TaxName.ToLower().StartsWith("state")).FirstOrDefault();
                    // Matching lowercases the name and checks its start, so "State Tax" and
                    // "STATE" both match. Only the first match is moved to index 0, and the other
                    // entries keep their relative order.
                    if (firstStateTax != null)
                    {
                        if (firstStateTax.TaxName != null)
                        {
                            itemTax.Remove(firstStateTax);
                            itemTax.Insert(0, firstStateTax);
                        }
                    }

                    //Set reduced tax always at Index 1.
                    var seconStateTax = itemTax.Where(x => x.TaxName.ToLower().StartsWith("reduce")).FirstOrDefault();
                    // After removing the reduced entry, it goes to index 1 when exactly one entry
                    // remains and to index 0 for any other count. A list reaching this step as
                    // [State, Reduced] becomes [State] and then [State, Reduced]; one reaching it
                    // as [State, City, Reduced] becomes [State, City] and then [Reduced, State,
                    // City].
                    if (seconStateTax != null)
                    {
                        if (seconStateTax.TaxName != null)
                        {
                            itemTax.Remove(seconStateTax);
                            if (itemTax.Count == 1)
                            {
                                itemTax.Insert(1, seconStateTax);
                            }
                            else
                            {
                                itemTax.Insert(0, seconStateTax);
                            }
                        }
                    }

                    //Set municipal tax always at Index 2.
                    var thirdStateTax = itemTax.Where(x => x.TaxName.ToLower().StartsWith("municipal")).FirstOrDefault();
                    // After removing the municipal entry, it goes to index 2 when two remain,
                    // index 1 when one remains, and index 0 for zero or three or more. A list
                    // reaching this step as [State, Reduced, Municipal] ends unchanged; one
                    // reaching it as [State, Reduced, City, Municipal] becomes [Municipal, State,
                    // Reduced, City].
                    if (thirdStateTax != null)
                    {
                        if (thirdStateTax.TaxName != null)
                        {
                            itemTax.Remove(thirdStateTax);
                            if (itemTax.Count == 2)
                            {
                                itemTax.Insert(2, thirdStateTax);
                            }
                            else if (itemTax.Count == 1)
                            {
                                itemTax.Insert(1, thirdStateTax);
                            }
                            else
                            {
                                itemTax.Insert(0, thirdStateTax);
                            }
                        }
                    }
                }
            }
            return itemTax;
        }

        /// <summary>
        /// This method get price type details from pricetype table.
        /// </summary>
        /// <param name="LoggedInUserName"></param>
        /// <returns></returns>
        public PriceTypeResponse GetActivePriceType(string LoggedInUserName, int ParentUserId)
        {
            // Returns every active MobilePriceType row, but only after the caller is found; the
            // list itself is not filtered by user. Unknown callers get invalidUser with Failed.
            PriceTypeResponse responseData = new PriceTypeResponse();
            string userLang = "en";
           
            try
            {
                using (MobileApp_Entities context = new MobileApp_Entities())
                {
                    var objCheckMerchant = context.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objCheckMerchant, null))
                    {
                        //Getting UserLanguage
                        userLang = GetUserLanguage(Convert.ToInt32(objCheckMerchant.UserId), Convert.ToBoolean(objCheckMerchant.IsSubUser));

                        #region priceType
                        // The Select is deferred, and ToList below runs it once over the already
                        // loaded rows. Dates become strings formatted by the current culture.
                        var priceTypeList = context.MobilePriceType.Where(x => x.IsActive == true).ToList();
                        IEnumerable<PriceTypeDetails> objPriceType = priceTypeList.Select(obj => new PriceTypeDetails()
                        {
                            PriceTypeID = obj.PriceTypeID,
                            PriceType = obj.PriceType,
                            IsActive = obj.IsActive,
                            CreatedBy = obj.CreatedBy,
                            CreatedDate = Convert.ToString(obj.CreatedDate),
                            ModifiedBy = obj.ModifiedBy,
                            ModifiedDate = Convert.ToString(obj.ModifiedDate)
                        });
                        responseData.ResponseData = objPriceType.ToList();
                        // Message and Status both carry the Success resource text.
                        responseData.Message = GenericHandler.GetResourceValue("Success", userLang);
                        responseData.Status = GenericHandler.GetResourceValue("Success", userLang);
                        responseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        #endregion

                    }
                    else
                    {
                        responseData.Message = GenericHandler.GetResourceValue("invalidUser", userLang);
                        responseData.Status = GenericHandler.GetResourceValue("Failed", userLang);
                        responseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, Message stays unset and Status is the name of
                // MessageLog.Failed.
                responseData.Status = MessageLog.Failed.ToString();
                responseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return responseData;
        }     

        #region GetDeleted records ids
        /// <summary>
        /// method to Get Deleted Category ids
        /// </summary>
        public string GetDeletedCategory()
        {
            // Runs usp_GetDeleteCategoryID and returns the first value of its result as text; with
            // no catch here, database errors reach the caller.
            string strDeletedCat = "";
            using (MobileApp_Entities context = new MobileApp_Entities())
            {
                strDeletedCat = context.usp_GetDeleteCategoryID().FirstOrDefault().ToString(); ;
            }
            return strDeletedCat;
        }

        /// <summary>
        /// method to Get Deleted ModiferGroup ids
        /// </summary>
        public string GetDeletedModiferGroupID()
        {
            // Follows the same pattern as GetDeletedCategory, using usp_GetDeletedModiferGroupID.
            string strDeletedModGrp = "";
            using (MobileApp_Entities context = new MobileApp_Entities())
            {
                strDeletedModGrp = context.usp_GetDeletedModiferGroupID().FirstOrDefault().ToString();
            }
            return strDeletedModGrp;
        }

        /// <summary>
        /// method to Get Deleted Modifers Ids
        /// </summary>
        public string GetDeletedModiferID()
        {
            // Follows the same pattern as GetDeletedCategory, using usp_GetDeletedModiferID.
            string strDeletedModifier = "";
            using (MobileApp_Entities context = new MobileApp_Entities())
            {
                strDeletedModifier = context.usp_GetDeletedModiferID().FirstOrDefault().ToString();
            }
            return strDeletedModifier;
        }

        /// <summary>
        /// method to Get Deleted Item ids
        /// </summary>
        public string GetDeletedItemID()
        {
            // Follows the same pattern as GetDeletedCategory, using usp_GetDeletedItemID.
            string strDeletedItem = "";
            using (MobileApp_Entities context = new MobileApp_Entities())
            {
                strDeletedItem = context.usp_GetDeletedItemID().FirstOrDefault().ToString();
            }
            return strDeletedItem;
        }
        #endregion

    }
}
