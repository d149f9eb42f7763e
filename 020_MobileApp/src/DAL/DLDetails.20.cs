/*
 * Reads a merchant's inventory items and categories for the mobile app through stored procedures
 * and maps the rows into response models. Each method first finds the logged-in user with
 * usp_MultipleMobileMerchantIdByEmailId and takes a language key from GetUserLanguage for
 * localized status text. The item methods read from the parent account when the user is a
 * sub-user. The two full item methods also copy the cash discount from GetCashDiscountDetails onto
 * the user row before mapping, and build image URLs from the BucketPath app setting. Exceptions
 * inside each try block are logged through ErrorLogging and come back as a failed status.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Transactions;
using System.Net.Http;
using Newtonsoft.Json;
using MobileApp.Model;
using MobileApp.Utility;
using System.Net.Http.Headers;
using System.Data.SqlClient;
using System.Data.Entity.Validation;

using System.Xml.Serialization;
using System.Management;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region GetInventoryItemList
        /// <summary>
        /// Returns every matching item with its categories, modifier groups and item tax resolved.
        /// On success it also attaches the lists of deleted categories, modifier groups, modifiers
        /// and items.
        /// </summary>
        public InventoryItemResponse GetInventoryItemList(GetInventoryItemRequest getInventoryItemRequest)
        {
            InventoryItemResponse responseModel = new InventoryItemResponse();
            // Stays empty until the user row is found, so the failure messages in the catch block
            // use an empty key if the lookup fails early.
            string languageKey = string.Empty;
            string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
            string subDirectory = "/Items";
            GetCashDiscount getCashDiscountDetails = new GetCashDiscount();
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // FirstOrDefault yields null when no row matches. The id computation below
                    // then dereferences it, so an unknown user ends in the catch block with
                    // ItemNotFound.
                    var objUserdetails = db.usp_MultipleMobileMerchantIdByEmailId(getInventoryItemRequest.LoggedInUserName, getInventoryItemRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserdetails, null))
                    {
                        languageKey = GetUserLanguage(Convert.ToInt32(objUserdetails.UserId), Convert.ToBoolean(objUserdetails.IsSubUser));
                    }
                    // Sub-users share the parent's inventory and discount. For example, IsSubUser
                    // true with Parent_UserId 12 queries account 12. The .Value calls throw if
                    // IsSubUser or the chosen id is null.
                    int id = objUserdetails.IsSubUser.Value ? objUserdetails.Parent_UserId.Value : objUserdetails.UserId.Value;
                    // When a discount record exists, it overwrites DiscountOnCash on the user row.
                    // The projection below copies that value into every item's Discount.
                    getCashDiscountDetails = GetCashDiscountDetails(id, db);
                    if (getCashDiscountDetails != null)
                    {
                        objUserdetails.DiscountOnCash = Convert.ToDouble(getCashDiscountDetails.DiscountOnCash);
                        objUserdetails.IsDiscountApply = getCashDiscountDetails.ISDiscountApply;
                    }

                    DateTime? startDate = default(DateTime?);
                    // A blank StartDateTime sends null to the procedure. Any other text is parsed
                    // by Convert.ToDateTime with the current culture, and unparsable text throws
                    // into the catch block.
                    if (string.IsNullOrWhiteSpace(getInventoryItemRequest.StartDateTime))
                    {
                        startDate = default(DateTime?);
                    }
                    else
                    {
                        startDate = Convert.ToDateTime(getInventoryItemRequest.StartDateTime);
                    }
                    // Null UPCCode and ItemName filters are sent as empty strings. ImagePath joins
                    // bucket, merchant, the user's own UserId (not the resolved id), "/Items/" and
                    // the file name. For example, MerchantId 7 and UserId 3 give bucket +
                    // "7/3/Items/" + file. CreatedDate falls back to the current time when null.
                    // GetCategories, GetModifierGroup and GetItemTax run once per row.
                    responseModel.ResponseData = db.usp_MobileInventoryDetails(startDate, id, getInventoryItemRequest.UPCCode ?? "", getInventoryItemRequest.ItemName ?? "", "").Select(x => new InventoryItemDetailResponse
                    {

                        ItemId = x.ItemId == 0 ? 0 : x.ItemId,
                        CloverID = x.CloverID,
                        ItemName = x.ItemName,
                        ItemDescription = x.ItemDesc,
                        Price = Convert.ToDouble(x.Amount),
                        Discount = objUserdetails.DiscountOnCash,
                        Picture = string.Empty,
                        ImagePath = bucketPath + objUserdetails.MerchantId + "/" + objUserdetails.UserId.ToString() + subDirectory + "/" + x.ImagePath,
                        CreatedBy = x.CreatedBy,
                        CreatedDate = (x.CreatedDate ?? DateTime.Now).ToString(),
                        ModifiedBy = x.ModifiedBy,
                        ModifiedDate = x.ModifiedDate.ToString(),
                        ProductCode = x.UPCCode,
                        IsTaxable = Convert.ToBoolean(x.IsTaxable),
                        IsInventoryItem = true,
                        PriceType = x.PriceType,
                        PriceUnit = x.PriceUnit,
                        TaxRates = x.TaxRates,
                        Cost = Convert.ToDouble(x.Cost),
                        Quantity = x.Quantity == null ? 0 : x.Quantity,
                        ReOrder_Qty = x.ReOrder_Qty == null ? 0 : x.ReOrder_Qty,
                        IsDeleted = x.IsDeleted,
                        Category = x.Category == null ? null : x.Category,
                        categories = GetCategories(x.Category),
                        ModifierGroupId = x.ModifierGroupID == null ? null : x.ModifierGroupID,
                        modifierGroups = GetModifierGroup(x.ModifierGroupID),
                        ItemTax = GetItemTax(x.ItemId),
                        IsDefaultTax = x.IsDefaultTax,
                        AmountAfterDiscount = Convert.ToDouble(x.AmountAfterDiscount),
                        CashDiscountEnable = x.CashDiscountEnable ?? false,


                    }).ToList();
                    // The deleted-id lists are fetched only when at least one item was returned.
                    if (!object.Equals(responseModel.ResponseData, null) && responseModel.ResponseData.Count > 0)
                    {
                        responseModel.Status = GenericHandler.GetResourceValue("Success", languageKey);
                        responseModel.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        responseModel.DeletedCategory = GetDeletedCategory();
                        responseModel.DeletedModifierGroupID = GetDeletedModiferGroupID();
                        responseModel.DeletedModifierID = GetDeletedModiferID();
                        responseModel.DeletedItemID = GetDeletedItemID();
                    }

                    else
                    {
                        responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                        responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                        responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, including the lookup and parsing failures above, is reported as
                // ItemNotFound and logged.
                responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return responseModel;
        }
        #endregion

        #region GetInventoryItemData

        /// <summary>
        /// Returns flatter item rows that carry raw ids (Category, LabelID, ModifierGroupId, TaxId)
        /// instead of resolved lists. When IsPageSetUp is true, it pages through the result and
        /// reports where the next page starts.
        /// </summary>
        public InventoryItemDataResponse GetInventoryItemData(GetInventoryItemRequest getInventoryItemRequest)
        {
            InventoryItemDataResponse responseModel = new InventoryItemDataResponse();
            // Defaults to "en" so messages have a language even when the user lookup fails.
            string languageKey = "en";
            string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
            string subDirectory = "/Items";
            bool isDataleft = false;
            int packetCnt = 0, checkRowLeft = 0, rowCount = 0;
            GetCashDiscount getCashDiscountDetails = new GetCashDiscount();
            // These conversions run before the try block, so a value Convert.ToInt32 cannot parse
            // throws to the caller. Zero, negative or null values leave the counts at 0.
            if (Convert.ToInt32(getInventoryItemRequest.RowCount) > 0)
            {
                rowCount = Convert.ToInt32(getInventoryItemRequest.RowCount);
            }
            if (Convert.ToInt32(getInventoryItemRequest.PacketCount) > 0)
            {
                // packetCnt is the number of rows to skip, which is page size times page index.
                // For example, RowCount 50 and PacketCount 2 skip 100 rows. PacketCount 0 starts
                // at the first row.
                packetCnt = rowCount * Convert.ToInt32(getInventoryItemRequest.PacketCount);
            }

            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    var objUserdetails = db.usp_MultipleMobileMerchantIdByEmailId(getInventoryItemRequest.LoggedInUserName, getInventoryItemRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserdetails, null))
                    {
                        languageKey = GetUserLanguage(Convert.ToInt32(objUserdetails.UserId), Convert.ToBoolean(objUserdetails.IsSubUser));
                    }


                    int id = objUserdetails.IsSubUser.Value ? objUserdetails.Parent_UserId.Value : objUserdetails.UserId.Value;
                    getCashDiscountDetails = GetCashDiscountDetails(id, db);
                    if (getCashDiscountDetails != null)
                    {
                        objUserdetails.DiscountOnCash = Convert.ToDouble(getCashDiscountDetails.DiscountOnCash);
                        objUserdetails.IsDiscountApply = getCashDiscountDetails.ISDiscountApply;
                    }

                    DateTime? startDate = default(DateTime?);
                    if (string.IsNullOrWhiteSpace(getInventoryItemRequest.StartDateTime))
                    {
                        startDate = default(DateTime?);
                    }
                    else
                    {
                        startDate = Convert.ToDateTime(getInventoryItemRequest.StartDateTime);
                    }
                    // The whole result is materialized here. Paging below happens in memory on
                    // this list.
                    var itemList = db.usp_MobileInventoryDetails(startDate, id, getInventoryItemRequest.UPCCode ?? "", getInventoryItemRequest.ItemName ?? "", "").ToList();
                    if (itemList != null && itemList.Count > 0)
                    {

                        // Only an explicit true pages the result. False or null returns the full
                        // list in the else branch.
                        if (getInventoryItemRequest.IsPageSetUp == true)
                        {
                            if (rowCount != 0)
                            {
                                itemList = itemList.Skip(packetCnt).Take(rowCount).ToList();
                            }
                            else
                            {
                                // With no page size, Take(1) returns at most one row. That row
                                // count cannot equal 0, so isDataleft stays false and the division
                                // below never runs with rowCount 0.
                                itemList = itemList.Skip(packetCnt).Take(rowCount + 1).ToList();
                            }

                            // A full page is taken to mean more rows may follow. For example, with
                            // 120 items and RowCount 50, packets 0 and 1 report data left, and
                            // packet 2 returns 20 rows and reports none. An exactly full last page
                            // still reports data left, and the following request comes back empty.
                            if (itemList.Count == rowCount)
                            {
                                isDataleft = true;
                            }
                            // When no data is left, the false branch also resets rowCount to 0, so
                            // RowCount in the response is 0.
                            checkRowLeft = isDataleft == true ? rowCount : rowCount = 0;
                            // Gives the next packet index to request. For example, skip 100 with
                            // 50 rows per page gives 100/50 + 1 = 3. When no data is left, it
                            // returns 0 and resets packetCnt.
                            var packetLeft = isDataleft == true ? ((packetCnt / rowCount) + 1) : packetCnt = 0;

                            // Unlike GetInventoryItemList, a null AmountAfterDiscount becomes 0,
                            // and LabelID, TaxId and IsRegister are included.
                            responseModel.ResponseData = itemList.Select(x => new InventoryItemDetailDataResponse
                            {
                                ItemId = x.ItemId == 0 ? 0 : x.ItemId,
                                CloverID = x.CloverID,
                                ItemName = x.ItemName,
                                ItemDescription = x.ItemDesc,
                                Price = Convert.ToDouble(x.Amount),
                                Discount = objUserdetails.DiscountOnCash,
                                Picture = string.Empty,
                                ImagePath = bucketPath + objUserdetails.MerchantId + "/" + objUserdetails.UserId.ToString() + subDirectory + "/" + x.ImagePath,
                                CreatedBy = x.CreatedBy,
                                CreatedDate = (x.CreatedDate ?? DateTime.Now).ToString(),
                                ModifiedBy = x.ModifiedBy,
                                ModifiedDate = x.ModifiedDate.ToString(),
                                ProductCode = x.UPCCode,
                                IsTaxable = Convert.ToBoolean(x.IsTaxable),
                                IsInventoryItem = true,
                                PriceType = x.PriceType,
                                PriceUnit = x.PriceUnit,
                                TaxRates = x.TaxRates,
                                Cost = Convert.ToDouble(x.Cost),
                                Quantity = x.Quantity == null ? 0 : x.Quantity,
                                ReOrder_Qty = x.ReOrder_Qty == null ? 0 : x.ReOrder_Qty,
                                IsDeleted = x.IsDeleted,
                                Category = x.Category == null ? null : x.Category,
                                LabelID = x.LabelID == null ? null : x.LabelID,
                                ModifierGroupId = x.ModifierGroupID == null ? null : x.ModifierGroupID,
                                IsDefaultTax = x.IsDefaultTax,
                                TaxId = x.TaxId == null ? null : x.TaxId,
                                IsRegister = Convert.ToBoolean(x.IsRegister),
                                AmountAfterDiscount = (!x.AmountAfterDiscount.HasValue) ? (double?)0 : Convert.ToDouble(x.AmountAfterDiscount),
                                CashDiscountEnable = x.CashDiscountEnable ?? false,
                            }).ToList();
                            // An empty page means the skip went past the end of the list. That
                            // case reports SaleNotFound rather than ItemNotFound.
                            if (responseModel.ResponseData.Count > 0)
                            {
                                responseModel.PacketCount = packetLeft;
                                responseModel.RowCount = checkRowLeft;
                                responseModel.IsDataLeft = isDataleft;
                                // The success status comes from MessageLog.Success.ToString()
                                // rather than from GetResourceValue, so it is not looked up by
                                // languageKey.
                                responseModel.Status = MessageLog.Success.ToString();
                                responseModel.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                                responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                responseModel.Message = GenericHandler.GetResourceValue("SaleNotFound", languageKey);
                            }
                            // Returning here disposes the context through the using block and
                            // skips the shared final return.
                            return responseModel;
                        }
                        else
                        {
                            // The unpaged path maps every row. PacketCount, RowCount and
                            // IsDataLeft keep their default values.
                            responseModel.ResponseData = itemList.Select(x => new InventoryItemDetailDataResponse
                            {
                                ItemId = x.ItemId == 0 ? 0 : x.ItemId,
                                CloverID = x.CloverID,
                                ItemName = x.ItemName,
                                ItemDescription = x.ItemDesc,
                                Price = Convert.ToDouble(x.Amount),
                                Discount = objUserdetails.DiscountOnCash,
                                Picture = string.Empty,
                                ImagePath = bucketPath + objUserdetails.MerchantId + "/" + objUserdetails.UserId.ToString() + subDirectory + "/" + x.ImagePath,
                                CreatedBy = x.CreatedBy,
                                CreatedDate = (x.CreatedDate ?? DateTime.Now).ToString(),
                                ModifiedBy = x.ModifiedBy,
                                ModifiedDate = x.ModifiedDate.ToString(),
                                ProductCode = x.UPCCode,
                                IsTaxable = Convert.ToBoolean(x.IsTaxable),
                                IsInventoryItem = true,
                                PriceType = x.PriceType,
                                PriceUnit = x.PriceUnit,
                                TaxRates = x.TaxRates,
                                Cost = Convert.ToDouble(x.Cost),
                                Quantity = x.Quantity == null ? 0 : x.Quantity,
                                ReOrder_Qty = x.ReOrder_Qty == null ? 0 : x.ReOrder_Qty,
                                IsDeleted = x.IsDeleted,
                                Category = x.Category == null ? null : x.Category,
                                LabelID = x.LabelID == null ? null : x.LabelID,
                                ModifierGroupId = x.ModifierGroupID == null ? null : x.ModifierGroupID,
                                IsDefaultTax = x.IsDefaultTax,
                                TaxId = x.TaxId == null ? null : x.TaxId,
                                IsRegister = Convert.ToBoolean(x.IsRegister),
                                AmountAfterDiscount = (!x.AmountAfterDiscount.HasValue) ? (double?)0 : Convert.ToDouble(x.AmountAfterDiscount),
                                CashDiscountEnable = x.CashDiscountEnable ?? false,
                            }).ToList();
                            if (!object.Equals(responseModel.ResponseData, null) && responseModel.ResponseData.Count > 0)
                            {
                                responseModel.Status = GenericHandler.GetResourceValue("Success", languageKey);
                                responseModel.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }

                            else
                            {
                                responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                                responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                                responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                    }
                    else
                    {
                        // No rows at all for this account and these filters.
                        responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                        responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                        responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return responseModel;
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures in the user lookup, date parsing, procedure calls or mapping all end
                // here as ItemNotFound.
                responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return responseModel;
        }
        #endregion

        #region FilterInventoryItemList
        /// <summary>
        /// Pages, sorts and searches on the database side. It passes DisplayLength, DisplayStart,
        /// SortCol, SortDir and Search unchanged to sp_GetMobileInventoryList. Each row carries its
        /// RowNum and the TotalCount of matches, which callers can use for paging.
        /// </summary>
        public InventoryItemResponse FilterInventoryItemList(int ParentUserId, string LoggedInUserName, int DisplayLength,
            int DisplayStart, int SortCol, string SortDir, string Search)
        {
            InventoryItemResponse responseModel = new InventoryItemResponse();
            string languageKey = "en";
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    var objUserdetails = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserdetails, null))
                    {
                        languageKey = GetUserLanguage(Convert.ToInt32(objUserdetails.UserId), Convert.ToBoolean(objUserdetails.IsSubUser));
                    }
                    // Same sub-user rule as the other item methods. A missing user row throws here
                    // and is reported as ItemNotFound.
                    int id = objUserdetails.IsSubUser.Value ? objUserdetails.Parent_UserId.Value : objUserdetails.UserId.Value;

                    // Only summary fields are mapped, and no cash discount is looked up. Null
                    // RowNum and TotalCount become 0.
                    responseModel.ResponseData = db.sp_GetMobileInventoryList(id, DisplayLength, DisplayStart, SortCol, SortDir, Search).Select(x => new InventoryItemDetailResponse
                    {
                        ItemId = x.ItemId,
                        ItemName = x.ItemName,
                        ItemDescription = x.ItemDesc,
                        Price = Convert.ToDouble(x.Amount),
                        ProductCode = x.UPCCode,
                        RowNum = Convert.ToInt32(x.RowNum ?? 0),
                        TotalCount = x.TotalCount ?? 0,
                    }).ToList();
                    if (!object.Equals(responseModel.ResponseData, null) && responseModel.ResponseData.Count > 0)
                    {
                        responseModel.Status = GenericHandler.GetResourceValue("Success", languageKey);
                        responseModel.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        // The same deleted-id lists as GetInventoryItemList, attached only on a
                        // non-empty result.
                        responseModel.DeletedCategory = GetDeletedCategory();
                        responseModel.DeletedModifierGroupID = GetDeletedModiferGroupID();
                        responseModel.DeletedModifierID = GetDeletedModiferID();
                        responseModel.DeletedItemID = GetDeletedItemID();
                    }

                    else
                    {
                        responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                        responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                        responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                }
            }
            catch (Exception ex)
            {
                responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return responseModel;
        }
        #endregion

        #region GetInventoryCategoryList
        /// <summary>
        /// Lists inventory categories. The user lookup only chooses the message language, because
        /// usp_GetMobileInventoryCategory takes no account id.
        /// </summary>
        public InventoryCategoryListResponse GetInventoryCategoryList(string LoggedInUserName, int ParentUserId)
        {
            InventoryCategoryListResponse responseModel = new InventoryCategoryListResponse();
            string languageKey = "en";
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    var objUserdetails = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserdetails, null))
                    {
                        languageKey = GetUserLanguage(Convert.ToInt32(objUserdetails.UserId), Convert.ToBoolean(objUserdetails.IsSubUser));
                    }
                    // Every category is flagged IsInventoryItem = true.
                    responseModel.ResponseData = db.usp_GetMobileInventoryCategory().Select(x => new InventoryCategory
                    {
                        Id = x.Id,
                        Category = x.CategoryName,
                        IsInventoryItem = true
                    }).ToList();
                }
                // This runs after the context is disposed. That works because ToList has already
                // materialized ResponseData. An empty list reports ItemNotFound.
                if (responseModel.ResponseData.Count > 0)
                {
                    responseModel.Status = GenericHandler.GetResourceValue("Success", languageKey);
                    responseModel.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                }
                else
                {
                    responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                    responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                    responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                }
            }
            catch (Exception ex)
            {
                responseModel.Message = GenericHandler.GetResourceValue("ItemNotFound", languageKey);
                responseModel.Status = GenericHandler.GetResourceValue("Failed", languageKey);
                responseModel.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return responseModel;
        }
        #endregion

    }
}
