/*
 * Handles adding, updating, listing, fetching and soft-deleting an account's categories, plus
 * adding, updating and listing its labels, against the MobileApp_Entities database context. Every
 * method takes the same path: it resolves the caller from LoggedInUserName and ParentUserId
 * through the stored procedure call. It then maps a sub-user to its parent's user id, so all
 * records are owned by the parent account, and fetches the caller's language for localized
 * messages. Finally it queries or saves and copies entity rows into model objects for the
 * response. Each method opens and disposes its own context, so calls share no state and need no
 * order. Failures are reported through Status, Message and StatusCode rather than thrown, and
 * exceptions are logged through ErrorLogging.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Category
        /// <summary>
        /// Adds a category when CategoryID is zero or negative, and otherwise updates the category
        /// with that ID owned by the resolved user. Either path first rejects a name already used
        /// by another active category of the same owner, returning the localized "Categoryexist"
        /// message with the failed status code. On success ResponseData holds one Category copied
        /// from the saved row. For example, a request with CategoryID 0 inserts a new active row,
        /// created and modified by the owner at the current local time.
        /// </summary>
        public CategoryResponse AddUpdateCategory(CategoryRequest categoryRequest)
        {
            CategoryResponse response = new CategoryResponse();
            List<Category> lstCategory = new List<Category>();
            // obj starts as a blank entity, becomes the inserted row or is replaced by the updated
            // row, and is the source copied into the response below.
            MobileCategory obj = new MobileCategory();
            string resp = string.Empty;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // Resolves the caller from the request; only the first row of the stored
                    // procedure result is used, and no row leads to the invalidUser reply below.
                    var mobileMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(categoryRequest.LoggedInUserName, categoryRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(mobileMerchant, null))
                    {
                        // The language is fetched for the caller's own UserId and sub-user flag,
                        // not the owner id computed next; resp then selects the language for every
                        // GenericHandler.GetResourceValue call. A null IsSubUser converts to
                        // false.
                        resp = GetUserLanguage(Convert.ToInt32(mobileMerchant != null ? mobileMerchant.UserId : null), Convert.ToBoolean(mobileMerchant.IsSubUser));
                        int userId;
                        // Sub-users act on their parent's records: the owner id used for CreatedBy
                        // and in every filter is the parent id, so a parent and all its sub-users
                        // share one set of categories. A null id converts to 0 through
                        // Convert.ToInt32.
                        if (mobileMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(mobileMerchant.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(mobileMerchant.UserId);
                        }
                        // Any ID of 0 or less means a new category; positive IDs are treated as
                        // updates.
                        if (categoryRequest.CategoryID <= 0)
                        {
                            // The duplicate test trims the requested name and counts only active
                            // categories of this owner, so the name of a deactivated category can
                            // be used again.
                            if (dbEntities.MobileCategory.Where(x => x.CategoryName == categoryRequest.CategoryName.Trim() && x.CreatedBy == userId && x.IsActive == true).Any())
                            {
                                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                                response.Message = GenericHandler.GetResourceValue("Categoryexist", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                obj.CategoryName = categoryRequest.CategoryName;
                                obj.CreatedBy = userId;
                                // Created and modified stamps use local server time, and
                                // ModifiedDate is the column GetCategoryList filters on when a
                                // start date is given.
                                obj.CreatedDate = DateTime.Now;
                                obj.IsActive = true;
                                obj.ModifiedDate = DateTime.Now;
                                obj.ModifiedBy = userId;
                                obj.ColorCode = categoryRequest.ColorCode;
                                obj.OrderId = categoryRequest.OrderId;
                                dbEntities.MobileCategory.Add(obj);
                                // SaveChanges inserts the row, after which Entity Framework fills
                                // in the generated ID that the response copies.
                                dbEntities.SaveChanges();
                                response.Message = GenericHandler.GetResourceValue("CategoryAdded", resp);
                                response.Status = GenericHandler.GetResourceValue("Success", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        else
                        {
                            // Excluding the category's own ID lets an update keep its current name
                            // while still rejecting a name held by another active category of the
                            // owner.
                            if (dbEntities.MobileCategory.Where(x => x.CategoryName == categoryRequest.CategoryName.Trim() && x.IsActive == true && x.CreatedBy == userId && x.ID != categoryRequest.CategoryID).Any())
                            {
                                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                                response.Message = GenericHandler.GetResourceValue("Categoryexist", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                // The lookup also matches CreatedBy, so only a category owned by
                                // the resolved user is changed. Unlike the add path, the update
                                // takes IsActive from the request, so an update can also
                                // deactivate or reactivate a category.
                                var update = dbEntities.MobileCategory.Where(x => x.ID == categoryRequest.CategoryID && x.CreatedBy == userId).FirstOrDefault();
                                update.CategoryName = categoryRequest.CategoryName;
                                update.ModifiedBy = userId;
                                update.ModifiedDate = DateTime.Now;
                                update.IsActive = categoryRequest.IsActive;
                                update.ColorCode = categoryRequest.ColorCode;
                                update.OrderId = categoryRequest.OrderId;
                                dbEntities.SaveChanges();
                                // Pointing obj at the tracked row makes the response report the
                                // updated values rather than the blank instance.
                                obj = update;
                                response.Message = GenericHandler.GetResourceValue("CategoryUpdated", resp);
                                response.Status = GenericHandler.GetResourceValue("Success", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        // Copies the entity into the response model; dates become strings through
                        // Convert.ToString, so their format follows the server's current culture.
                        if (obj != null)
                        {
                            lstCategory.Add(new Category()
                            {
                                ID = Convert.ToInt32(obj.ID),
                                CategoryName = obj.CategoryName,
                                CreatedDate = Convert.ToString(obj.CreatedDate),
                                CreatedBy = obj.CreatedBy,
                                IsActive = obj.IsActive,
                                ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                ModifiedBy = obj.ModifiedBy,
                                ColorCode = obj.ColorCode,
                                OrderId = obj.OrderId,
                            });

                        }
                        // ResponseData is set on both the add and update paths once the caller is
                        // known; the invalid-user path leaves it unset.
                        response.ResponseData = lstCategory;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", resp);
                        response.Status = GenericHandler.GetResourceValue("Failed", resp);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a database error, leaves a failed status built from the
                // MessageLog enum name and the failed code, with no localized message, and is
                // logged instead of rethrown.
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return response;
        }

        /// <summary>
        /// Mirrors AddUpdateCategory for labels: a LabelID of 0 or less adds, and a positive
        /// LabelID updates the owner's label. Either path first rejects a name already held by
        /// another active, undeleted label of the same owner with the "Labelexist" message. Labels
        /// carry an IsDelete flag besides IsActive, and both are written so the row counts as live.
        /// </summary>
        public LabelResponse AddUpdateLabels(LabelRequest labelRequest)
        {
            LabelResponse response = new LabelResponse();
            List<Label> lstlabel = new List<Label>();
            MobileLabel obj = new MobileLabel();
            string resp = string.Empty;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    var mobileMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(labelRequest.LoggedInUserName, labelRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(mobileMerchant, null))
                    {
                        resp = GetUserLanguage(Convert.ToInt32(mobileMerchant != null ? mobileMerchant.UserId : null), Convert.ToBoolean(mobileMerchant.IsSubUser));

                        int userId;

                        if (mobileMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(mobileMerchant.Parent_UserId);

                        }
                        else
                        {
                            userId = Convert.ToInt32(mobileMerchant.UserId);
                        }
                        if (labelRequest.LabelID <= 0)
                        {
                            // Only labels that are both active and not deleted block a name, so
                            // the name of a deleted label can be reused.
                            if (dbEntities.MobileLabel.Where(x => x.LabelName == labelRequest.LabelName.Trim() && x.CreatedBy == userId && x.IsActive == true && x.IsDelete == false).Any())
                            {
                                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                                response.Message = GenericHandler.GetResourceValue("Labelexist", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                obj.LabelName = labelRequest.LabelName;
                                obj.CreatedBy = userId;
                                obj.CreatedDate = DateTime.Now;
                                obj.IsActive = true;
                                // New labels start active and not deleted, which is the state
                                // GetLabelList requires before it returns them.
                                obj.IsDelete = false;
                                obj.ModifiedDate = DateTime.Now;
                                obj.ModifiedBy = userId;
                                obj.ColorCode = labelRequest.ColorCode;
                                obj.OrderId = labelRequest.OrderId;
                                dbEntities.MobileLabel.Add(obj);
                                dbEntities.SaveChanges();
                                response.Message = GenericHandler.GetResourceValue("LabelAdded", resp);
                                response.Status = GenericHandler.GetResourceValue("Success", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        else
                        {
                            // The label's own ID is excluded, so saving it under its unchanged
                            // name passes the check.
                            if (dbEntities.MobileLabel.Where(x => x.LabelName == labelRequest.LabelName.Trim() && x.CreatedBy == userId && x.IsActive == true && x.IsDelete == false && x.ID != labelRequest.LabelID).Any())
                            {
                                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                                response.Message = GenericHandler.GetResourceValue("Labelexist", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                            else
                            {
                                // Matching CreatedBy limits updates to labels owned by the
                                // resolved user.
                                var update = dbEntities.MobileLabel.Where(x => x.ID == labelRequest.LabelID && x.CreatedBy == userId).FirstOrDefault();
                                update.LabelName = labelRequest.LabelName;
                                update.ModifiedBy = userId;
                                update.ModifiedDate = DateTime.Now;
                                update.IsActive = labelRequest.IsActive;
                                update.IsActive = true;
                                // Clearing IsDelete on update brings a previously deleted label
                                // back into the live set returned by GetLabelList.
                                update.IsDelete = false;
                                update.ColorCode = labelRequest.ColorCode;
                                update.OrderId = labelRequest.OrderId;
                                dbEntities.SaveChanges();
                                // As in the category update, the response is built from the
                                // updated tracked row.
                                obj = update;
                                response.Message = GenericHandler.GetResourceValue("LabelUpdated", resp);
                                response.Status = GenericHandler.GetResourceValue("Success", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                        // Copies the label into the response model, with dates formatted as
                        // strings in the server's culture.
                        if (obj != null)
                        {
                            lstlabel.Add(new Label()
                            {
                                ID = Convert.ToInt32(obj.ID),
                                LabelName = obj.LabelName,
                                CreatedDate = Convert.ToString(obj.CreatedDate),
                                CreatedBy = obj.CreatedBy,
                                IsActive = obj.IsActive,
                                ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                ModifiedBy = obj.ModifiedBy,
                                ColorCode = obj.ColorCode,
                                OrderId = obj.OrderId,
                            });

                        }
                        response.ResponseData = lstlabel;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", resp);
                        response.Status = GenericHandler.GetResourceValue("Failed", resp);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported only through the failed status and code.
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Lists the owner's categories whose name contains CategoryName, sorted by OrderId,
        /// optionally limited to rows modified at or after StartDateTime. Inactive categories are
        /// not filtered out, so a category removed by DeleteCategory still appears with IsActive
        /// false, and a caller passing a start date also receives categories deactivated since
        /// then. An empty result is reported as failed with the "ModuleNotFound" message.
        /// </summary>
        public CategoryResponse GetCategoryList(CategoryRequest categoryRequest)
        {
            CategoryResponse response = new CategoryResponse();

            string resp = string.Empty;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    var mobileMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(categoryRequest.LoggedInUserName, categoryRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(mobileMerchant, null))
                    {
                        resp = GetUserLanguage(Convert.ToInt32(mobileMerchant != null ? mobileMerchant.UserId : null), Convert.ToBoolean(mobileMerchant.IsSubUser));

                        int userId;

                        if (mobileMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(mobileMerchant.Parent_UserId);

                        }
                        else
                        {
                            userId = Convert.ToInt32(mobileMerchant.UserId);
                        }
                        // dateStart keeps the default DateTime when StartDateTime is null or
                        // empty; a non-empty value that Convert.ToDateTime cannot parse throws and
                        // ends in the catch block.
                        DateTime dateStart = new DateTime();
                        if (!string.IsNullOrEmpty(categoryRequest.StartDateTime))
                        {
                            dateStart = Convert.ToDateTime(categoryRequest.StartDateTime);
                        }

                        // The literal here names the earliest DateTime, the same value dateStart
                        // keeps when no start date was sent, so that case runs the query without a
                        // ModifiedDate filter.
                        if (dateStart == Convert.ToDateTime("1/1/0001 12:00:00 AM"))
                        {

                            // Contains becomes a substring match in the database query, so an
                            // empty CategoryName matches every category name.
                            var obj = dbEntities.MobileCategory.Where(x => x.CreatedBy == userId && x.CategoryName.Contains(categoryRequest.CategoryName)).OrderBy(y => y.OrderId).ToList();
                            if (obj != null && obj.Count > 0)
                            {
                                var lstCategory = obj.Select(item => new Category
                                {
                                    ID = Convert.ToInt32(item.ID),
                                    CategoryName = item.CategoryName,
                                    CreatedDate = Convert.ToString(item.CreatedDate),
                                    CreatedBy = item.CreatedBy,
                                    IsActive = item.IsActive,
                                    ModifiedDate = Convert.ToString(item.ModifiedDate),
                                    ModifiedBy = item.ModifiedBy,
                                    ColorCode = item.ColorCode,
                                    OrderId = item.OrderId,

                                });
                                // ToList materializes the projection, so the response holds a
                                // concrete list rather than a deferred query.
                                response.ResponseData = lstCategory.ToList();
                                response.Message = GenericHandler.GetResourceValue("Success", resp);
                                response.Status = GenericHandler.GetResourceValue("Success", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("ModuleNotFound", resp);
                                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }

                        }
                        else
                        {

                            // Same query with a lower bound on ModifiedDate; a row modified
                            // exactly at dateStart is included because the comparison is
                            // greater-or-equal.
                            var obj = dbEntities.MobileCategory.Where(x => x.ModifiedDate >= dateStart).Where(x => x.CreatedBy == userId && x.CategoryName.Contains(categoryRequest.CategoryName)).OrderBy(y => y.OrderId).ToList();
                            if (obj != null && obj.Count > 0)
                            {
                                var lstCategory = obj.Select(item => new Category
                                {
                                    ID = Convert.ToInt32(item.ID),
                                    CategoryName = item.CategoryName,
                                    CreatedDate = Convert.ToString(item.CreatedDate),
                                    CreatedBy = item.CreatedBy,
                                    IsActive = item.IsActive,
                                    ModifiedDate = Convert.ToString(item.ModifiedDate),
                                    ModifiedBy = item.ModifiedBy,
                                    ColorCode = item.ColorCode,
                                    OrderId = item.OrderId,
                                });
                                response.ResponseData = lstCategory.ToList();
                                response.Message = GenericHandler.GetResourceValue("Success", resp);
                                response.Status = GenericHandler.GetResourceValue("Success", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("ModuleNotFound", resp);
                                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", resp);
                        response.Status = GenericHandler.GetResourceValue("Failed", resp);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns the category with CategoryID owned by the resolved user as a one-item list,
        /// whether it is active or not. It returns "CategoryNotFound" when no such row exists, for
        /// example when the ID belongs to another account.
        /// </summary>
        public CategoryResponse GetCategory(CategoryRequest categoryRequest)
        {
            CategoryResponse response = new CategoryResponse();

            string resp = string.Empty;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    var mobileMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(categoryRequest.LoggedInUserName, categoryRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(mobileMerchant, null))
                    {
                        resp = GetUserLanguage(Convert.ToInt32(mobileMerchant != null ? mobileMerchant.UserId : null), Convert.ToBoolean(mobileMerchant.IsSubUser));

                        int userId;
                        if (mobileMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(mobileMerchant.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(mobileMerchant.UserId);
                        }

                        // Filtering on CreatedBy as well as ID keeps one account from reading
                        // another account's category.
                        var obj = dbEntities.MobileCategory.Where(x => x.ID == categoryRequest.CategoryID && x.CreatedBy == userId).ToList();

                        if (obj != null)
                        {
                            // An empty list means no category with that ID for this owner.
                            if (obj.Count > 0)
                            {
                                var lstCategory = obj.Select(item => new Category
                                {
                                    ID = Convert.ToInt32(item.ID),
                                    CategoryName = item.CategoryName,
                                    IsActive = item.IsActive,
                                    CreatedBy = item.CreatedBy,
                                    CreatedDate = Convert.ToString(item.CreatedDate),
                                    ModifiedBy = item.ModifiedBy,
                                    ModifiedDate = Convert.ToString(item.ModifiedDate),
                                    ColorCode = item.ColorCode,
                                    OrderId = item.OrderId,

                                });
                                response.ResponseData = lstCategory.ToList();
                                response.Message = GenericHandler.GetResourceValue("Success", resp);
                                response.Status = GenericHandler.GetResourceValue("Success", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("CategoryNotFound", resp);
                                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", resp);
                        response.Status = GenericHandler.GetResourceValue("Failed", resp);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns every active, undeleted label of the owner in the order the database yields
        /// them, with no name or date filter, or "LabelNotFound" when there are none.
        /// </summary>
        public LabelResponse GetLabelList(LabelRequest labelRequest)
        {
            LabelResponse response = new LabelResponse();
            string resp = string.Empty;
            int userId = 0;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    var mobileMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(labelRequest.LoggedInUserName, labelRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(mobileMerchant, null))
                    {
                        if (mobileMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(mobileMerchant.Parent_UserId);

                        }
                        else
                        {
                            userId = Convert.ToInt32(mobileMerchant.UserId);
                        }
                        // The language lookup comes after the owner id here; the order does not
                        // matter, since neither step reads the other's result.
                        resp = GetUserLanguage(Convert.ToInt32(mobileMerchant != null ? mobileMerchant.UserId : null), Convert.ToBoolean(mobileMerchant.IsSubUser));
                        // Unlike GetCategoryList, deactivated or deleted labels are left out, so
                        // removed labels are simply absent from the result.
                        var obj = dbEntities.MobileLabel.Where(x => x.CreatedBy == userId && x.IsActive == true && x.IsDelete == false).ToList();
                        if (obj != null)
                        {
                            if (obj.Count > 0)
                            {
                                var lstlabel = obj.Select(item => new Label
                                {
                                    ID = Convert.ToInt32(item.ID),
                                    LabelName = item.LabelName,
                                    IsActive = item.IsActive,
                                    CreatedBy = item.CreatedBy,
                                    CreatedDate = Convert.ToString(item.CreatedDate),
                                    ModifiedBy = item.ModifiedBy,
                                    ModifiedDate = Convert.ToString(item.ModifiedDate),
                                    ColorCode = item.ColorCode,
                                    OrderId = item.OrderId,
                                });
                                response.ResponseData = lstlabel.ToList();
                                response.Message = GenericHandler.GetResourceValue("Success", resp);
                                response.Status = GenericHandler.GetResourceValue("Success", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("LabelNotFound", resp);
                                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", resp);
                        response.Status = GenericHandler.GetResourceValue("Failed", resp);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return response;
        }

        /// <summary>
        /// Soft-deletes a category: the owner's row stays in the table but is set inactive with
        /// fresh modified stamps. This frees its name for reuse by AddUpdateCategory and lets
        /// GetCategoryList with a start date report the change. The request is logged on entry and
        /// the serialized response on exit.
        /// </summary>
        public CategoryResponse DeleteCategory(CategoryRequest categoryRequest)
        {
            CategoryResponse response = new CategoryResponse();
            List<MobileApp.Model.Category> lstCategory = new List<MobileApp.Model.Category>();
            string resp = string.Empty;
            // This log line sits outside the try block, so it runs before any lookup and records
            // the raw CategoryID and user name.
            ErrorLogging.LogInfo("Entered Detect Category Method Request: CategoryID=" + categoryRequest.CategoryID + ", LoggedInUserName=" + categoryRequest.LoggedInUserName);
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {

                    var mobileMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(categoryRequest.LoggedInUserName, categoryRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(mobileMerchant, null))
                    {
                        int userId;
                        if (mobileMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(mobileMerchant.Parent_UserId);

                        }
                        else
                        {
                            userId = Convert.ToInt32(mobileMerchant.UserId);
                        }
                        resp = GetUserLanguage(Convert.ToInt32(mobileMerchant != null ? mobileMerchant.UserId : null), Convert.ToBoolean(mobileMerchant.IsSubUser));
                        // Matching CreatedBy means another account's category is reported as not
                        // found rather than changed; there is no IsActive filter, so deleting an
                        // already inactive category succeeds again and refreshes its modified
                        // stamps.
                        var obj = dbEntities.MobileCategory.Where(x => x.ID == categoryRequest.CategoryID && x.CreatedBy == userId).FirstOrDefault();
                        if (obj == null)
                        {
                            response.Message = GenericHandler.GetResourceValue("CategoryNotFound", resp);
                            response.Status = GenericHandler.GetResourceValue("Failed", resp);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                        else
                        {
                            // Only IsActive and the modified fields change; the name, ColorCode
                            // and OrderId stay as they were.
                            obj.IsActive = false;
                            obj.ModifiedBy = userId;
                            obj.ModifiedDate = DateTime.Now;
                            dbEntities.SaveChanges();
                            // The response echoes the deactivated row, so its IsActive reads
                            // false.
                            lstCategory.Add(new MobileApp.Model.Category()
                            {
                                ID = Convert.ToInt32(obj.ID),
                                CategoryName = obj.CategoryName,
                                IsActive = obj.IsActive,
                                CreatedBy = obj.CreatedBy,
                                CreatedDate = Convert.ToString(obj.CreatedDate),
                                ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                ModifiedBy = obj.ModifiedBy,
                                ColorCode = obj.ColorCode,
                                OrderId = obj.OrderId
                            });
                            response.ResponseData = lstCategory;
                            response.Message = GenericHandler.GetResourceValue("CategoryDeleted", resp);
                            response.Status = GenericHandler.GetResourceValue("Success", resp);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", resp);
                        response.Status = GenericHandler.GetResourceValue("Failed", resp);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, a failure here gets a localized "CategoryNotDeleted"
                // message along with the failed status and code.
                response.Message = GenericHandler.GetResourceValue("CategoryNotDeleted", resp);
                response.Status = GenericHandler.GetResourceValue("Failed", resp);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // This runs after the try/catch, so the serialized response is logged on success, on
            // every failure reply and after an exception.
            ErrorLogging.LogInfo("Entered Category Method Response:" + (new JavaScriptSerializer()).Serialize(response));
            return response;
        }
        #endregion
    }
}
