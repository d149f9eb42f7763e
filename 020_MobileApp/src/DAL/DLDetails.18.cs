/*
 * Creates, updates and edits single settings for a merchant's mobile inventory and tip
 * preferences, each method working on its own MobileApp_Entities context.
 * AddUpdateInventoryDetails resolves the caller through usp_MultipleMobileMerchantIdByEmailId and
 * maps a sub user to the parent account. It then rejects duplicate product codes and names,
 * inserts or edits a MobileInventoryDetails row, can upload the item's picture to S3, and rewrites
 * the item's MobileItemTax rows, all inside one database transaction. UpdateInventoryProductCode
 * and TipInformation each change one column on an existing row and report failure when that row is
 * absent. Each method catches exceptions, logs them and returns a failure response instead of
 * throwing.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using ElvaDor.Utility;
using System.IO;
namespace MobileApp.DAL
{
    public partial class DLDetails
    {



        /// <summary>
        /// Adds an item when ItemId is 0 and otherwise edits the item with that id, returning the
        /// saved values in ResponseData. Validation and all writes run inside one transaction that
        /// is committed only at the end of its using block. An early return for a duplicate, or any
        /// exception, leaves the transaction uncommitted, and disposing it discards the work.
        /// Status and StatusCode are set to success only after the transaction scope ends, while
        /// Message carries the added, updated or failure text.
        /// </summary>
        public InventoryItemDetailResponseData AddUpdateInventoryDetails(InventoryItemsRequest inventoryItemsRequest)
        {

            // implemented for AddUpdateInventoryDetails
            InventoryItemDetailResponseData response = new InventoryItemDetailResponseData();
            InventoryItemDetailResponse objReply = new InventoryItemDetailResponse();
            MobileInventoryDetails objInventoryDetails = new MobileInventoryDetails();
            // Resource lookups use English until the user's language is read from their account.
            String languageCulture = "en";
            String strUserid = string.Empty;
            string randomImageCode = string.Empty;
            // Collects the comma-separated tax ids. It is declared outside the branches so
            // whichever path runs starts from an empty string.
            string taxId = string.Empty;
            GetCashDiscount objCashDiscount = new GetCashDiscount();
            // Holds the result of usp_CheckDuplicateUPCCode. It stays 0 when no product code is
            // sent, which skips the duplicate-code rejection.
            int merchantItem = 0;
            try
            {
                using (MobileApp_Entities objEntity = new MobileApp_Entities())
                {
                    // Owner id for every stored row: the parent account's id for a sub user, and
                    // the user's own id otherwise.
                    int userId = 0;
                    using (var dbContextTransaction = objEntity.Database.BeginTransaction())
                    {
                        // Takes the first account the procedure returns for the login name and
                        // parent id. The rest of the method reads its UserId, IsSubUser,
                        // MerchantId and discount fields.
                        var objUserDetails = objEntity.usp_MultipleMobileMerchantIdByEmailId(inventoryItemsRequest.LoggedInUserName, inventoryItemsRequest.ParentUserId).FirstOrDefault();
                        if (!object.Equals(objUserDetails, null))
                           languageCulture = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));


                        // Items belong to the top-level account, so a sub user works on the
                        // parent's inventory. For example, a sub user with Parent_UserId 12
                        // creates and matches items as user 12.
                        if (objUserDetails.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(objUserDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(objUserDetails.UserId);
                        }
                        // The account's cash discount settings are copied onto the user record so
                        // later steps read a single object. When GetCashDiscountDetails returns
                        // null, the values already on the record are kept.
                        objCashDiscount = GetCashDiscountDetails(userId, objEntity);
                        if (objCashDiscount != null)
                        {
                            objUserDetails.DiscountOnCash = Convert.ToDouble(objCashDiscount.DiscountOnCash);
                            objUserDetails.IsDiscountApply = objCashDiscount.ISDiscountApply;
                        }
                        // Text form of the owner id, needed because CreatedBy is compared as a
                        // string in the duplicate-name queries.
                        strUserid = Convert.ToString(userId);
                        // A null or whitespace-only product code skips the duplicate lookup
                        // entirely.
                        if (inventoryItemsRequest.ProductCode != null && !String.IsNullOrEmpty(inventoryItemsRequest.ProductCode.Trim()))
                        {
                            // The false flag and the 0 id ask the procedure about a new item. Any
                            // positive count means the code is already in use.
                            merchantItem = Convert.ToInt32(objEntity.usp_CheckDuplicateUPCCode(inventoryItemsRequest.ProductCode, objUserDetails.UserId, Convert.ToBoolean(objUserDetails.IsSubUser), false, 0).FirstOrDefault());
                        }

                        // Only the add path is rejected here. An edit reruns the check further
                        // down with its own arguments.
                        if (merchantItem > 0 && !string.IsNullOrEmpty(inventoryItemsRequest.ProductCode) && inventoryItemsRequest.ItemId == 0)
                        {
                            response.Status = GenericHandler.GetResourceValue("Failed", languageCulture);
                            response.Message = GenericHandler.GetResourceValue("UPCCodeAlreadyExists", languageCulture);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }

                        if (inventoryItemsRequest.ItemId == 0)
                        {
                            // An item name may appear only once among the owner's active,
                            // undeleted items. Stored names are matched against the request name
                            // after Trim and ToLower. A null ItemName throws here, and the request
                            // ends in the catch block.
                            if (objEntity.MobileInventoryDetails.Where(x => x.ItemName == inventoryItemsRequest.ItemName.Trim().ToLower() && x.CreatedBy == strUserid && x.Active == true && x.IsDeleted == false).Any())
                            {
                                response.Status = GenericHandler.GetResourceValue("Failed", languageCulture);
                                response.Message = GenericHandler.GetResourceValue("ItemAlreadyExists", languageCulture);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                            objInventoryDetails.ItemName = inventoryItemsRequest.ItemName;
                            // A price of zero or below is stored as an Amount of 0; for example,
                            // Price -5 gives Amount 0.
                            objInventoryDetails.Amount = Convert.ToDecimal(inventoryItemsRequest.Price > 0 ? inventoryItemsRequest.Price : 0);
                            // Discount records the account's cash discount rate whether or not it
                            // is applied to this item.
                            objInventoryDetails.Discount = Convert.ToDecimal(objUserDetails.DiscountOnCash);
                            objInventoryDetails.CashDiscountEnable = inventoryItemsRequest.CashDiscountEnable;
                            // The surcharge applies only when all four conditions hold: a positive
                            // price, a nonzero rate, the account flag switched on and the item
                            // opted in. Example: Price 20 with DiscountOnCash 3.5 gives 20 + 20 ×
                            // 0.01 × 3.5 = 20.70 after rounding to two places.
                            if (inventoryItemsRequest.Price > 0 && objUserDetails.DiscountOnCash != 0 && objUserDetails.IsDiscountApply == true && inventoryItemsRequest.CashDiscountEnable == true)
                            {
                                objInventoryDetails.AmountAfterDiscount = Math.Round(Convert.ToDecimal(inventoryItemsRequest.Price + ((inventoryItemsRequest.Price * 0.01) * objUserDetails.DiscountOnCash)), 2);
                            }
                            else
                            {
                                // Without the cash discount, the post-discount amount equals the
                                // raw request price.
                                objInventoryDetails.AmountAfterDiscount = Convert.ToDecimal(inventoryItemsRequest.Price);
                            }
                            objInventoryDetails.IsTaxable = inventoryItemsRequest.IsTaxable;
                            objInventoryDetails.UPCCode = inventoryItemsRequest.ProductCode;
                            objInventoryDetails.PriceType = inventoryItemsRequest.PriceType;
                            objInventoryDetails.PriceUnit = inventoryItemsRequest.PriceUnit;
                            objInventoryDetails.TaxRates = inventoryItemsRequest.TaxRates;
                            objInventoryDetails.Cost = Convert.ToDecimal(inventoryItemsRequest.Cost);
                            objInventoryDetails.Quantity = Convert.ToInt32(inventoryItemsRequest.Quantity);
                            objInventoryDetails.ReOrder_Qty = Convert.ToInt32(inventoryItemsRequest.ReOrder_Qty);
                            objInventoryDetails.CreatedDate = DateTime.Now;
                            // Created and modified audit fields hold the owner id, so a sub user's
                            // changes are recorded under the parent account.
                            objInventoryDetails.CreatedBy = Convert.ToString(userId);
                            objInventoryDetails.ModifiedDate = DateTime.Now;
                            objInventoryDetails.ModifiedBy = Convert.ToString(userId);
                            objInventoryDetails.Active = inventoryItemsRequest.Active;
                            objInventoryDetails.UserId = userId;
                            objInventoryDetails.IsSubuser = Convert.ToBoolean(objUserDetails.IsSubUser);
                            objInventoryDetails.IsRegister = Convert.ToBoolean(inventoryItemsRequest.IsRegister);
                            // Trailing commas are stripped from the comma-separated id lists, and
                            // a missing list becomes an empty string. This lets the reply mapping
                            // call TrimEnd on these columns without a null check.
                            objInventoryDetails.Category = string.IsNullOrWhiteSpace(inventoryItemsRequest.Category) ? string.Empty : inventoryItemsRequest.Category.TrimEnd(',');
                            objInventoryDetails.LabelID = string.IsNullOrWhiteSpace(inventoryItemsRequest.LabelID) ? string.Empty : inventoryItemsRequest.LabelID.TrimEnd(',');
                            objInventoryDetails.ModifierGroupID = string.IsNullOrWhiteSpace(inventoryItemsRequest.ModifierGroupID) ? string.Empty : inventoryItemsRequest.ModifierGroupID.TrimEnd(',');
                            objInventoryDetails.PriceTypeID = inventoryItemsRequest.PriceTypeID;
                            objInventoryDetails.IsDefaultTax = inventoryItemsRequest.IsDefaultTax;
                            // Builds TaxID as a comma-separated list of positive tax ids in
                            // request order, skipping ids of zero or below. For example, tax ids
                            // 4, 0 and 7 give "4,7".
                            if(inventoryItemsRequest.ItemTax != null && inventoryItemsRequest.ItemTax.Count > 0)
                            {
                                foreach (ItemTax taxdetails in inventoryItemsRequest.ItemTax)
                                {
                                    if (taxdetails.TaxId > 0)
                                    {
                                        if (string.IsNullOrEmpty(taxId))
                                        {
                                            taxId += Convert.ToString(taxdetails.TaxId);
                                        }
                                        else
                                        {
                                            taxId = taxId + "," + Convert.ToString(taxdetails.TaxId);
                                        }
                                    }
                                }
                            }
                            objInventoryDetails.TaxID = string.IsNullOrWhiteSpace(taxId) ? string.Empty : taxId;
                            objInventoryDetails.ItemDesc = inventoryItemsRequest.ItemDescription;
                       
                                // A picture arrives as base64, with any PNG, JPG or JPEG data-URI
                                // prefix removed before decoding. Invalid base64 makes
                                // FromBase64String throw, which fails the whole request through
                                // the catch block.
                                if (!string.IsNullOrEmpty(inventoryItemsRequest.Picture))
                                {

                                    string base64Images = inventoryItemsRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty);
                                    byte[] imgArrayBitMap = Convert.FromBase64String(base64Images);
                                    Stream memStream = new MemoryStream(imgArrayBitMap);
                                    // The object name is the item name plus .jpeg whatever the
                                    // source format, so two pictures for the same item name get
                                    // the same object name.
                                    randomImageCode = inventoryItemsRequest.ItemName + ".jpeg";
                                    // The upload folder combines the account's MerchantId and
                                    // UserId with an Items suffix.
                                    string bucketFilePathColor = objUserDetails.MerchantId + '/' + objUserDetails.UserId + "/Items";
                                    S3Bucket.sendMyFileToS3(memStream, bucketFilePathColor, randomImageCode);
                                    objInventoryDetails.ImagePath = randomImageCode;
                                }
                                else
                                {
                                    objInventoryDetails.ImagePath = string.Empty;
                                }
                         

                            // SaveChanges runs before the tax rows are written because it fills in
                            // the new ItemId that those rows point to.
                            objEntity.MobileInventoryDetails.Add(objInventoryDetails);
                            objEntity.SaveChanges();

                            //After adding inventory item added to tax details.
                            var taxies = objEntity.MobileItemTax.Where(x => x.ItemId == objInventoryDetails.ItemId).ToList();
                            // Every existing tax row for the item is marked inactive before the
                            // request's taxes are inserted, so only rows added by this call stay
                            // active.
                            if (taxies != null)
                            {
                                foreach (var item in taxies)
                                {
                                    var itemtax = objEntity.MobileItemTax.Where(x => x.ID == item.ID).FirstOrDefault();
                                    if (itemtax == null) { continue; }
                                    itemtax.IsActive = false;
                                    objEntity.SaveChanges();
                                }
                            }


                            if (inventoryItemsRequest.ItemTax != null)
                            {
                                foreach (var item in inventoryItemsRequest.ItemTax)
                                {
                                    MobileItemTax itemtaxobj = new MobileItemTax();
                                    // Only entries with an ID of 0 or below are inserted as new
                                    // rows. Entries that carry an existing ID are not written
                                    // again.
                                    if (item.ID <= 0)
                                    {

                                        itemtaxobj.TaxId = item.TaxId;
                                        itemtaxobj.TaxName = item.TaxName;
                                        itemtaxobj.TaxValue = item.Percentage;
                                        itemtaxobj.IsActive = true;
                                        itemtaxobj.ItemId = objInventoryDetails.ItemId;
                                        objEntity.MobileItemTax.Add(itemtaxobj);
                                        objEntity.SaveChanges();
                                        // TaxValue on the request entry is filled from Percentage,
                                        // so the tax list echoed in the reply shows the stored
                                        // rate.
                                        item.TaxValue = Convert.ToDouble(item.Percentage);
                                    }
                                }
                                // The request's tax list, including those TaxValue updates,
                                // becomes the reply's ItemTax.
                                objReply.ItemTax = inventoryItemsRequest.ItemTax;
                            }

                            response.Message = GenericHandler.GetResourceValue("ItemAdded", languageCulture);
                        }
                        else
                        {
                            // For an edit, the procedure is called with true and the edited item's
                            // id instead of the add path's false and 0. A positive result rejects
                            // the edit.
                            if (inventoryItemsRequest.ProductCode != null && !String.IsNullOrEmpty(inventoryItemsRequest.ProductCode.Trim()))
                            {
                                merchantItem = Convert.ToInt32(objEntity.usp_CheckDuplicateUPCCode(inventoryItemsRequest.ProductCode, objUserDetails.UserId, Convert.ToBoolean(objUserDetails.IsSubUser), true, inventoryItemsRequest.ItemId).FirstOrDefault());
                            }

                            if (merchantItem > 0 && !string.IsNullOrEmpty(inventoryItemsRequest.ProductCode))
                            {
                                response.Status = GenericHandler.GetResourceValue("Failed", languageCulture);
                                response.Message = GenericHandler.GetResourceValue("UPCCodeAlreadyExists", languageCulture);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                            // Same name rule as for adds, except the edited item itself is
                            // excluded so it can keep its own name.
                            if (objEntity.MobileInventoryDetails.Where(x => x.ItemName == inventoryItemsRequest.ItemName.Trim().ToLower() && x.CreatedBy == strUserid && x.Active == true && x.ItemId != inventoryItemsRequest.ItemId && x.IsDeleted == false).Any())
                            {
                                response.Status = GenericHandler.GetResourceValue("Failed", languageCulture);
                                response.Message = GenericHandler.GetResourceValue("ItemAlreadyExists", languageCulture);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                            // Find loads the row by its key. An unknown ItemId leaves it null, so
                            // the next line throws and the request ends in the catch block with
                            // nothing committed.
                            objInventoryDetails = objEntity.MobileInventoryDetails.Find(inventoryItemsRequest.ItemId);

                            objInventoryDetails.ItemName = inventoryItemsRequest.ItemName;
                            objInventoryDetails.Amount = Convert.ToDecimal(inventoryItemsRequest.Price > 0 ? inventoryItemsRequest.Price : 0);
                            
                            objInventoryDetails.Discount = Convert.ToDecimal(objUserDetails.DiscountOnCash);
                            // Unlike the add path, an edit stores the raw price here and does not
                            // apply the cash discount surcharge.
                            objInventoryDetails.AmountAfterDiscount = Convert.ToDecimal(inventoryItemsRequest.Price);
                            objInventoryDetails.CashDiscountEnable = inventoryItemsRequest.CashDiscountEnable;
                            objInventoryDetails.IsTaxable = inventoryItemsRequest.IsTaxable;
                            objInventoryDetails.UPCCode = inventoryItemsRequest.ProductCode;
                            objInventoryDetails.PriceType = inventoryItemsRequest.PriceType;
                            objInventoryDetails.PriceUnit = inventoryItemsRequest.PriceUnit;
                            objInventoryDetails.TaxRates = inventoryItemsRequest.TaxRates;
                            objInventoryDetails.Cost = Convert.ToDecimal(inventoryItemsRequest.Cost);
                            objInventoryDetails.Quantity = Convert.ToInt32(inventoryItemsRequest.Quantity);
                            objInventoryDetails.ReOrder_Qty = Convert.ToInt32(inventoryItemsRequest.ReOrder_Qty);
                            // CreatedDate and CreatedBy keep their stored values; only the
                            // modified audit fields change.
                            objInventoryDetails.ModifiedDate = DateTime.Now;
                            objInventoryDetails.ModifiedBy = Convert.ToString(userId);
                            objInventoryDetails.Active = inventoryItemsRequest.Active;
                            objInventoryDetails.Category = string.IsNullOrWhiteSpace(inventoryItemsRequest.Category) ? string.Empty : inventoryItemsRequest.Category.TrimEnd(',');
                            objInventoryDetails.LabelID = string.IsNullOrWhiteSpace(inventoryItemsRequest.LabelID) ? string.Empty : inventoryItemsRequest.LabelID.TrimEnd(',');
                            objInventoryDetails.ModifierGroupID = string.IsNullOrWhiteSpace(inventoryItemsRequest.ModifierGroupID) ? string.Empty : inventoryItemsRequest.ModifierGroupID.TrimEnd(',');
                            objInventoryDetails.PriceTypeID = inventoryItemsRequest.PriceTypeID;
                            objInventoryDetails.IsDefaultTax = inventoryItemsRequest.IsDefaultTax;
                            objInventoryDetails.ItemDesc = inventoryItemsRequest.ItemDescription;
                            objInventoryDetails.IsRegister = Convert.ToBoolean(inventoryItemsRequest.IsRegister);
                            if (inventoryItemsRequest.ItemTax != null && inventoryItemsRequest.ItemTax.Count > 0)
                            {
                                foreach (ItemTax taxDetails in inventoryItemsRequest.ItemTax)
                                {
                                    if (taxDetails.TaxId > 0)
                                    {
                                        if(string.IsNullOrEmpty(taxId))
                                        {
                                            taxId += Convert.ToString(taxDetails.TaxId);
                                        }
                                        else
                                        {
                                            taxId = taxId + "," + Convert.ToString(taxDetails.TaxId);
                                        }
                                    }
                                }
                            }
                            // TaxID is rebuilt from the request alone, replacing the previous
                            // list.
                            objInventoryDetails.TaxID = string.IsNullOrWhiteSpace(taxId) ? string.Empty : taxId;
                            
                                // Without a new picture the existing ImagePath is kept, whereas an
                                // add with no picture stores an empty path.
                                if (!string.IsNullOrEmpty(inventoryItemsRequest.Picture))
                                {

                                    string base64Images = inventoryItemsRequest.Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty);
                                    byte[] imgArrayBitMap = Convert.FromBase64String(base64Images);
                                    Stream memStream = new MemoryStream(imgArrayBitMap);
                                    randomImageCode = inventoryItemsRequest.ItemName + ".jpeg";
                                    string bucketFilePathColor = objUserDetails.MerchantId + '/' + objUserDetails.UserId + "/Items";
                                    S3Bucket.sendMyFileToS3(memStream, bucketFilePathColor, randomImageCode);
                                    objInventoryDetails.ImagePath = randomImageCode;
                                }

                          
                            // The item row is saved before its tax rows are rewritten, all within
                            // the same uncommitted transaction.
                            objEntity.SaveChanges();

                            //After adding inventory item added to tax details.
                            var taxies = objEntity.MobileItemTax.Where(x => x.ItemId == inventoryItemsRequest.ItemId).ToList();
                            // Same replace pattern as the add path: deactivate every tax row for
                            // this item id, then insert the request's new entries.
                            if (taxies != null)
                            {
                                foreach (var item in taxies)
                                {
                                    var itemtax = objEntity.MobileItemTax.Where(x => x.ID == item.ID).FirstOrDefault();
                                    if (itemtax == null) { continue; }
                                    itemtax.IsActive = false;
                                    objEntity.SaveChanges();
                                }
                            }
                            if (inventoryItemsRequest.ItemTax != null)
                            {
                                foreach (var item in inventoryItemsRequest.ItemTax)
                                {
                                    MobileItemTax itemtaxobj = new MobileItemTax();
                                    if (item.ID <= 0)
                                    {

                                        itemtaxobj.TaxId = item.TaxId;
                                        itemtaxobj.TaxName = item.TaxName;
                                        itemtaxobj.TaxValue = item.Percentage;
                                        itemtaxobj.IsActive = true;
                                        itemtaxobj.ItemId = inventoryItemsRequest.ItemId;
                                        objEntity.MobileItemTax.Add(itemtaxobj);
                                        objEntity.SaveChanges();
                                        item.TaxValue = Convert.ToDouble(item.Percentage);
                                    }
                                }
                                objReply.ItemTax = inventoryItemsRequest.ItemTax;
                            }
                            response.Message = GenericHandler.GetResourceValue("ItemUpdated", languageCulture);
                        }

                        // The reply is filled only when the item has an id. Both branches reach
                        // this point with a saved row, so the reply describes the row as stored.
                        if (objInventoryDetails.ItemId != 0)
                        {
                            objReply.ItemId = objInventoryDetails.ItemId;
                            objReply.ItemName = objInventoryDetails.ItemName;
                            // Decimal columns are converted to double for the response model.
                            objReply.Price = Convert.ToDouble(objInventoryDetails.Amount);
                            objReply.AmountAfterDiscount = Convert.ToDouble(objInventoryDetails.AmountAfterDiscount);
                            objReply.Discount = Convert.ToDouble(objInventoryDetails.Discount);
                            objReply.CashDiscountEnable = objInventoryDetails.CashDiscountEnable.GetValueOrDefault();
                            // These TrimEnd calls depend on the branches above having stored
                            // non-null strings in these columns.
                            objReply.ModifierGroupId = objInventoryDetails.ModifierGroupID.TrimEnd(',');
                            objReply.IsTaxable = objInventoryDetails.IsTaxable;
                            objReply.ProductCode = objInventoryDetails.UPCCode;
                            objReply.Category = objInventoryDetails.Category.TrimEnd(',');
                            objReply.LabelID = objInventoryDetails.LabelID.TrimEnd(',');
                            objReply.TaxId = objInventoryDetails.TaxID.TrimEnd(',');
                            objReply.PriceType = objInventoryDetails.PriceType;
                            objReply.PriceUnit = objInventoryDetails.PriceUnit;
                            objReply.TaxRates = objInventoryDetails.TaxRates;
                            objReply.IsRegister = objInventoryDetails.IsRegister;
                            objReply.Cost = Convert.ToDouble(objInventoryDetails.Cost);
                            objReply.Quantity = Convert.ToInt32(objInventoryDetails.Quantity);
                            objReply.ReOrder_Qty = Convert.ToInt32(objInventoryDetails.ReOrder_Qty);
                            // Dates and user ids are returned as strings, with the dates formatted
                            // using the server's current culture.
                            objReply.CreatedDate = Convert.ToString(objInventoryDetails.CreatedDate);
                            objReply.CreatedBy = Convert.ToString(objInventoryDetails.CreatedBy);
                            objReply.ModifiedDate = Convert.ToString(objInventoryDetails.ModifiedDate);
                            objReply.ModifiedBy = Convert.ToString(objInventoryDetails.ModifiedBy);
                            objReply.Category = objInventoryDetails.Category.TrimEnd(',');
                            objReply.PriceTypeID = Convert.ToInt16(objInventoryDetails.PriceTypeID);
                            objReply.IsDefaultTax = Convert.ToBoolean(objInventoryDetails.IsDefaultTax);
                            objReply.ItemDescription = objInventoryDetails.ItemDesc;
                            // Every item saved through this method is flagged as an inventory item
                            // in the reply.
                            objReply.IsInventoryItem = true;
                        }
                        // The commit happens only after the reply is built. Reaching it means
                        // every SaveChanges in the chosen branch succeeded.
                        dbContextTransaction.Commit();
                    }
                }
                response.ResponseData = objReply;
                response.Status = GenericHandler.GetResourceValue("Success", languageCulture);
                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            }
            catch (Exception ex)
            {
                // Failures report the MessageLog enum name rather than a localized resource, and
                // ResponseData stays unset.
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Writes a new product code onto the item with the given id and saves it; no other column
        /// on the row changes. Messages always come from the English resources, and an unknown id
        /// gives the ProductCodeNotUpdated failure.
        /// </summary>
        public UpdateProductCodeResponseData UpdateInventoryProductCode(string ProductCode, int ItemId)
        {

            UpdateProductCodeResponseData response = new UpdateProductCodeResponseData();
            MobileInventoryDetails objInventoryDetails = new MobileInventoryDetails();
            var languageCulture = "en";

            try
            {

                using (MobileApp_Entities objEntity = new MobileApp_Entities())
                {
                    // FirstOrDefault yields null when no item has this id, which leads to the
                    // failure response below.
                    objInventoryDetails = objEntity.MobileInventoryDetails.Where(x => x.ItemId == (ItemId)).FirstOrDefault();

                    if (objInventoryDetails != null)
                    {
                        objInventoryDetails.ItemId = ItemId;
                        objInventoryDetails.UPCCode = ProductCode;
                        objEntity.SaveChanges();
                        response.Message = GenericHandler.GetResourceValue("ProductCodeUpdated", languageCulture);
                        response.Status = GenericHandler.GetResourceValue("Success", languageCulture);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        return response;
                    }
                    response.Message = GenericHandler.GetResourceValue("ProductCodeNotUpdated", languageCulture);
                    response.Status = GenericHandler.GetResourceValue("Failed", languageCulture);
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    return response;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and reported as a failure with no Message.
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Sets the tip-on-subtotal flag on the caller's TipAdjustment row. The row must already
        /// exist, because none is created when it is missing. All messages come from the English
        /// resources.
        /// </summary>
        public TipInformationResponseData TipInformation(string LoggedInUserName, bool Tiponsubtoatal, int ParentUserId)
        {

            TipInformationResponseData response = new TipInformationResponseData();
            TipAdjustment objTipInformation = new TipAdjustment();
            var languageCulture = "en";
            try
            {

                using (MobileApp_Entities objEntity = new MobileApp_Entities())
                {
                    // The login name and parent id are resolved through the same procedure that
                    // AddUpdateInventoryDetails uses.
                    var objUserDetails = objEntity.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    // Matches the resolved account's own UserId rather than a parent id, and takes
                    // the first row if there are several.
                    objTipInformation = objEntity.TipAdjustment.Where(x => x.UserId == (objUserDetails.UserId)).FirstOrDefault();

                    if (objTipInformation != null)
                    {
                        // Only TipOnSubtoatal is written; the other settings on the row are left
                        // as they are.
                        objTipInformation.TipOnSubtoatal = Tiponsubtoatal;
                        objEntity.SaveChanges();
                        response.Message = GenericHandler.GetResourceValue("TipInformationUpdated", languageCulture);
                        response.Status = GenericHandler.GetResourceValue("Success", languageCulture);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        return response;
                    }
                    response.Message = GenericHandler.GetResourceValue("TipInformationNotUpdated", languageCulture);
                    response.Status = GenericHandler.GetResourceValue("Failed", languageCulture);
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    return response;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and reported as a failure with no Message, as in the
                // other methods.
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }
    }
}
