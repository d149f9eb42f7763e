/*
 * Data-access routines for a mobile merchant app. Each public method opens its own
 * MobileApp_Entities context and resolves the caller through
 * usp_MultipleMobileMerchantIdByEmailId, using the login name and ParentUserId. Sub-users are
 * mapped to their parent account, so every lookup and write is keyed to that owning account. The
 * methods send a low-stock email, store a signature-screen flag, report per-list last-modified
 * times for syncing, and set or read an ATH Movil token pair. They share only the objDLDetails
 * helper, which looks up the user's language and sends the email. None depends on another being
 * called first. Each catches its exceptions, logs them and returns a failure response whose
 * Message and Status are resource strings for that language.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MobileApp.Model.SyncInfoModel;

namespace MobileApp.DAL
{
    /// <summary>
    /// Stateless apart from the helper field. No entity context outlives a call, so instances can
    /// be reused across requests.
    /// </summary>
    public class DLInventory
    {
        /// <summary>
        /// Helper shared by all methods of an instance. GetUserLanguage chooses the resource
        /// language for messages, and StockNotificationEmailTempalte builds and sends the low-stock
        /// email.
        /// </summary>
        DLDetails objDLDetails = new DLDetails();

        /// <summary>
        /// Emails the owning account a list of low-stock items and modifiers when its end-of-day
        /// stock alert is on. Every other outcome returns a failure with a reason message and sends
        /// no email. The AppName argument is replaced inside the method before it is used.
        /// </summary>
        public InventoryNotificationResponse InventoryStockNotification(string LoggedInUserName, string AppName, int ParentUserId = 0)
        {
            InventoryNotificationResponse response = new InventoryNotificationResponse();
            MerchantBasicInformation merchantBasicInformation = new MerchantBasicInformation();
            List<InventoryNotificationList> inventorydetails = new List<InventoryNotificationList>();
            List<ModifierNotificationList> modifierDetails = new List<ModifierNotificationList>();
            // Empty until the user is found. Messages for an unknown user, or for an exception
            // thrown before the lookup, are resolved with an empty language.
            string UserLanguage = string.Empty;
            string Category = string.Empty;
            int? Parent_UserID = 0;
            int? userId = 0;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Only the first row the procedure returns is used. No row leads to the
                    // invalidUser failure in the outer else.
                    var UserIDs = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!Object.Equals(UserIDs, null))
                    {
                        if (!Object.Equals(UserIDs, null))
                        {
                            UserLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(UserIDs.UserId), Convert.ToBoolean(UserIDs.IsSubUser));
                        }

                        // Comparing the nullable flag with true treats a null IsSubUser as an
                        // owner. The caller's own UserId is then used as the account id.
                        if (UserIDs.IsSubUser == true)
                        {
                            Parent_UserID = UserIDs.Parent_UserId;
                            userId = UserIDs.Parent_UserId;
                        }
                        else
                        {
                            Parent_UserID = UserIDs.UserId;
                            userId = UserIDs.UserId;
                        }

                        // The merchant record of the owning account decides which of two fixed app
                        // names is passed to the email template.
                        merchantBasicInformation = db.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                        // The caller's AppName is overwritten here in both branches, so the value
                        // passed in never reaches the email.
                        if (merchantBasicInformation.IsUSBased)
                        {
                            AppName = "quadelio";
                        }
                        else
                        {
                            AppName = "belviria";
                        }

                        // A null or zero owner id fails this lifted comparison and gives the
                        // invalidUser response.
                        if (Parent_UserID > 0)
                        {
                            // Only the first settings row is read. When the owner has no settings
                            // row, the result is NotificationNotSet.
                            var getNotification = db.usp_GetUserNotification(Parent_UserID, false).FirstOrDefault();
                            if (getNotification != null)
                            {
                                // With the end-of-day stock alert off, the method fails with
                                // NotificationNotSend and never loads inventory.
                                if (getNotification.IsStockAlertEOD)
                                {
                                    // Loads all of the owner's inventory and modifier rows into
                                    // memory. Filtering by stock level happens in the loops below,
                                    // not in the query.
                                    var invenory = db.MobileInventoryDetails.Where(x => x.UserId == Parent_UserID).ToList();
                                    var modifier = db.MobileModifier.Where(x => x.CreatedBy == Parent_UserID).ToList();
                                    var email = db.User.Where(x => x.UserId == (int?)Parent_UserID).Select(x => x.EmailId).FirstOrDefault();

                                    // A missing owner email stops the method before any stock is
                                    // checked, even when items are low.
                                    if (string.IsNullOrEmpty(email))
                                    {
                                        response.Message = GenericHandler.GetResourceValue("EmailNotFound", UserLanguage);
                                        response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                        return response;
                                    }

                                    if (invenory != null && invenory.Count > 0)
                                    {
                                        foreach (var item in invenory)
                                        {
                                            // Low stock means the quantity is at or below the
                                            // reorder level. For example, 3 against 5 and 5
                                            // against 5 are listed, but 6 against 5 is not.
                                            // Because these are nullable comparisons, an item with
                                            // a null Quantity or ReOrder_Qty is never listed.
                                            if (item.Quantity <= item.ReOrder_Qty)
                                            {
                                                // Reset for each item, so names from one item never
                                                // carry over into the next.
                                                Category = string.Empty;
                                                if (!string.IsNullOrEmpty(item.Category))
                                                {
                                                    // Category holds comma-separated category IDs.
                                                    // Int32.TryParse accepts surrounding spaces, so "4,
                                                    // 9" works. A token that does not parse becomes ID 0
                                                    // and is looked up like any other ID. Names found
                                                    // are joined with " , ", so IDs 4 and 9 named Drinks
                                                    // and Snacks give "Drinks , Snacks". IDs with no row
                                                    // or an empty name are skipped.
                                                    var CategoryList = item.Category.Split(',');
                                                    if (CategoryList.Length > 0)
                                                    {
                                                        for (int i = 0; i < CategoryList.Length; i++)
                                                        {
                                                            int categoryID;

                                                            if (!Int32.TryParse(CategoryList[i], out categoryID))
                                                            {
                                                                categoryID = 0;
                                                            }

                                                            // Issues one query per category ID of each low-stock
                                                            // item, so the number of round trips grows with
                                                            // items times categories.
                                                            var CategoryDetail = db.MobileCategory.Where(x => x.ID == categoryID).FirstOrDefault();
                                                            if (CategoryDetail != null)
                                                            {
                                                                if (!string.IsNullOrEmpty(CategoryDetail.CategoryName))
                                                                {
                                                                    if (string.IsNullOrEmpty(Category))
                                                                    {
                                                                        Category = CategoryDetail.CategoryName;
                                                                    }
                                                                    else
                                                                    {
                                                                        Category = Category + " , " + CategoryDetail.CategoryName;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                inventorydetails.Add(new InventoryNotificationList()
                                                {
                                                    ID = item.ItemId,
                                                    ItemName = item.ItemName,
                                                    CurrentStockCount = item.Quantity.GetValueOrDefault(),
                                                    Category = Category
                                                });
                                            }
                                        }
                                    }

                                    if (modifier != null && modifier.Count > 0)
                                    {
                                        foreach (var item in modifier)
                                        {
                                            // Modifiers follow the same at-or-below-reorder rule
                                            // and the same null behaviour as items, but carry no
                                            // category text.
                                            if (item.Quantity <= item.ReOrder_Qty)
                                            {
                                                modifierDetails.Add(new ModifierNotificationList()
                                                {
                                                    ID = item.ID,
                                                    ModifierName = item.Modifier,
                                                    CurrentStockCount = item.Quantity.GetValueOrDefault()
                                                });
                                            }
                                        }
                                    }

                                    // With nothing low, no email is sent and the call reports
                                    // failure. This is the only path that copies IsStockAlertEOD
                                    // into the response, where it is true.
                                    if (inventorydetails.Count == 0 && modifierDetails.Count == 0)
                                    {
                                        response.IsStockAlertEOD = getNotification.IsStockAlertEOD;
                                        response.Message = GenericHandler.GetResourceValue("NotificationNotSend", UserLanguage);
                                        response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                        return response;
                                    }

                                    // The email goes to the owner's address with both lists, even
                                    // if one of them is empty. Success is set only after the call
                                    // returns, so an exception during sending yields
                                    // NotificationNotSend from the catch block.
                                    objDLDetails.StockNotificationEmailTempalte(email, inventorydetails, modifierDetails, userId.GetValueOrDefault(), AppName);
                                    response.Message = GenericHandler.GetResourceValue("NotificationSend", UserLanguage);
                                    response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                                    return response;
                                }
                                else
                                {
                                    response.Message = GenericHandler.GetResourceValue("NotificationNotSend", UserLanguage);
                                    response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                    return response;
                                }
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("NotificationNotSet", UserLanguage);
                                response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                return response;
                            }
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                            response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                        response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the database or the email helper, is logged
                // and reported as NotificationNotSend.
                ErrorLogging.LogError(ex);
                response.Message = GenericHandler.GetResourceValue("NotificationNotSend", UserLanguage);
                response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
            }

            return response;
        }

        /// <summary>
        /// Creates or updates the owning account's signature-screen setting. Id 0 means create, a
        /// positive Id means update, and a negative Id ends at RecordNotFound. Creation is refused
        /// once a row exists for the owner, so there is at most one row per owner through this
        /// path, and later changes must send that row's Id.
        /// </summary>
        public SignatureScreenResponse AddUpdateSignatureScreenStatus(SignatureRequest request)
        {
            SignatureScreenResponse response = new SignatureScreenResponse();
            SignatureScreenResponseData Data = new SignatureScreenResponseData();
            string UserLanguage = string.Empty;
            int? Parent_UserID = 0;
            int userId = 0;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    var UserIDs = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();

                    if (!Object.Equals(UserIDs, null))
                    {
                        if (!Object.Equals(UserIDs, null))
                        {
                            UserLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(UserIDs.UserId), Convert.ToBoolean(UserIDs.IsSubUser));
                        }

                        if (UserIDs.IsSubUser == true)
                        {
                            Parent_UserID = UserIDs.Parent_UserId;
                            // A sub-user with a null parent id resolves to owner 0, and the
                            // lookups below then match no owner's rows.
                            userId = UserIDs.Parent_UserId.GetValueOrDefault();
                        }
                        else
                        {
                            Parent_UserID = UserIDs.UserId;
                            userId = UserIDs.UserId.GetValueOrDefault();
                        }

                        if (request.Id == 0)
                        {
                            // Any existing row for the owner blocks creation. This includes a row
                            // saved by a different sub-user of the same account.
                            if (db.MerchantSignatureStatus.Where(x => x.ParentUserId == userId).Any())
                            {
                                response.Message = GenericHandler.GetResourceValue("RecordExists", UserLanguage);
                                response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                            MerchantSignatureStatus merchantSignature = new MerchantSignatureStatus();

                            merchantSignature.IsSignatureScreenDisplay = request.IsSignatureScreenDisplay;
                            // UserId records the actual caller, who may be a sub-user, while
                            // ParentUserId records the owner that the row belongs to and is looked
                            // up by.
                            merchantSignature.UserId = UserIDs.UserId.GetValueOrDefault();
                            merchantSignature.ParentUserId = userId;

                            db.MerchantSignatureStatus.Add(merchantSignature);
                            // The new row's Id is read after SaveChanges so that a key generated
                            // by the database can be returned to the caller for later updates.
                            db.SaveChanges();

                            Data.Id = merchantSignature.Id;
                            Data.IsSignatureScreenDisplay = merchantSignature.IsSignatureScreenDisplay;
                            response.ResponseData = Data;
                            response.Message = GenericHandler.GetResourceValue("RecordSaved", UserLanguage);
                            response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            return response;
                        }

                        if (request.Id > 0)
                        {
                            // Matches on both the row Id and the owner, so an Id that belongs to
                            // another account finds nothing here.
                            MerchantSignatureStatus signatureStatus = db.MerchantSignatureStatus.Where(x => x.Id == request.Id && x.ParentUserId == userId).FirstOrDefault();
                            if (signatureStatus != null)
                            {
                                signatureStatus.IsSignatureScreenDisplay = request.IsSignatureScreenDisplay;
                                // Updating also overwrites UserId with the current caller, so it
                                // shows who last changed the setting.
                                signatureStatus.UserId = UserIDs.UserId.GetValueOrDefault();
                                signatureStatus.ParentUserId = userId;
                                db.SaveChanges();
                            }
                            Data.Id = signatureStatus.Id;
                            Data.IsSignatureScreenDisplay = signatureStatus.IsSignatureScreenDisplay;
                            response.ResponseData = Data;
                            response.Message = GenericHandler.GetResourceValue("RecordUpdated", UserLanguage);
                            response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            return response;
                        }
                        // Reached only when request.Id is negative, because both zero and positive
                        // Ids return earlier.
                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                        response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                        response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Exceptions are logged and reported as RecordNotFound rather than as a distinct
                // error.
                response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }

            return response;
        }

        /// <summary>
        /// Reports, for each synced data set of the owning account, the newest modification time as
        /// a string together with an API name and id. The client can compare these against its own
        /// copy to decide which lists to fetch again. Sets with no timestamp are left out. The call
        /// fails with RecordNotFound when none of the sets has one.
        /// </summary>
        public SyncInfoResponse GetCurrentSyncInfo(SyncInfoRequest request)
        {
            SyncInfoResponse response = new SyncInfoResponse();
            // Default language used for messages until the user's own language is found.
            string UserLanguage = "USA";
            int? Parent_UserID = 0;
            int userId = 0;
            DateTime? CompareDate = new DateTime();
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    var UserIDs = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!Object.Equals(UserIDs, null))
                    {
                        if (!Object.Equals(UserIDs, null))
                        {
                            UserLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(UserIDs.UserId), Convert.ToBoolean(UserIDs.IsSubUser));
                        }

                        if (UserIDs.IsSubUser == true)
                        {
                            Parent_UserID = UserIDs.Parent_UserId;
                            userId = UserIDs.Parent_UserId.GetValueOrDefault();
                        }
                        else
                        {
                            Parent_UserID = UserIDs.UserId;
                            userId = UserIDs.UserId.GetValueOrDefault();
                        }

                        List<SyncInfoResponseData> Data = new List<SyncInfoResponseData>();

                        // Ordering by ModifiedDate descending and taking the first value gives the
                        // latest modification. Convert.ToString turns a null result into an empty
                        // string, which drops this entry. Non-null dates are formatted with the
                        // server's current culture, so the format of LastUpdatedOn follows that
                        // culture.
                        string getInventoryItemData = Convert.ToString((db.MobileInventoryDetails.Where(x => x.UserId == userId).OrderByDescending(x => x.ModifiedDate).Select(x => x.ModifiedDate).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getInventoryItemData))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetInventoryItemData", LastUpdatedOn = getInventoryItemData, APINameId = MobileAppStaticValue.GetInventoryItemData, UserId = userId });
                        }

                        // Labels, modifiers, modifier groups, taxes, discounts and categories are
                        // matched on CreatedBy. Inventory and customers are matched on UserId, and
                        // sub-users on Parent_UserId.
                        string getLabelListData = Convert.ToString((db.MobileLabel.Where(x => x.CreatedBy == userId).OrderByDescending(x => x.ModifiedDate).Select(x => x.ModifiedDate).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getLabelListData))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetLabelList", LastUpdatedOn = getLabelListData, APINameId = MobileAppStaticValue.GetLabelList, UserId = userId });
                        }

                        string getModifierList = Convert.ToString((db.MobileModifier.Where(x => x.CreatedBy == userId).OrderByDescending(x => x.ModifiedDate).Select(x => x.ModifiedDate).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getModifierList))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetModifierList", LastUpdatedOn = getModifierList, APINameId = MobileAppStaticValue.GetModifierList, UserId = userId });
                        }

                        string getModifierGroupList = Convert.ToString((db.MobileModifierGroup.Where(x => x.CreatedBy == userId).OrderByDescending(x => x.ModifiedDate).Select(x => x.ModifiedDate).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getModifierGroupList))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetModifierGroupList", LastUpdatedOn = getModifierGroupList, APINameId = MobileAppStaticValue.GetModifierGroupList, UserId = userId });
                        }

                        string getTaxList = Convert.ToString((db.MobileTax.Where(x => x.CreatedBy == userId).OrderByDescending(x => x.ModifiedDate).Select(x => x.ModifiedDate).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getTaxList))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetTaxList", LastUpdatedOn = getTaxList, APINameId = MobileAppStaticValue.GetTaxList, UserId = userId });
                        }

                        string getDiscountsList = Convert.ToString((db.MobileDiscount.Where(x => x.CreatedBy == userId).OrderByDescending(x => x.ModifiedDate).Select(x => x.ModifiedDate).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getDiscountsList))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetDiscountList", LastUpdatedOn = getDiscountsList, APINameId = MobileAppStaticValue.GetDiscountList, UserId = userId });
                        }

                        string getCutomerList = Convert.ToString((db.tbl_CustomerInformation.Where(x => x.UserId == userId).OrderByDescending(x => x.ModifiedDate).Select(x => x.ModifiedDate).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getCutomerList))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetCustomerList", LastUpdatedOn = getCutomerList, APINameId = MobileAppStaticValue.GetCustomerList, UserId = userId });
                        }

                        string getCategoryList = Convert.ToString((db.MobileCategory.Where(x => x.CreatedBy == userId).OrderByDescending(x => x.ModifiedDate).Select(x => x.ModifiedDate).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getCategoryList))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetCategoryList", LastUpdatedOn = getCategoryList, APINameId = MobileAppStaticValue.GetCategoryList, UserId = userId });
                        }

                        // Sub-user records use ModifiedOn rather than ModifiedDate as their
                        // timestamp.
                        string getSubUserList = Convert.ToString((db.MobileUserDetails.Where(x => x.Parent_UserId == userId).OrderByDescending(x => x.ModifiedOn).Select(x => x.ModifiedOn).FirstOrDefault()));
                        if (!string.IsNullOrEmpty(getSubUserList))
                        {
                            Data.Add(new SyncInfoResponseData { APIName = "GetSubUserDetails", LastUpdatedOn = getSubUserList, APINameId = MobileAppStaticValue.GetSubUserDetails, UserId = userId });
                        }

                        // Data is never null here, so only the count decides. A valid owner with
                        // no timestamped data at all gets a failure response rather than an empty
                        // success.
                        if (Data != null && Data.Count > 0)
                        {
                            response.ResponseData = Data;
                            ErrorLogging.LogInfo("GetCurrentSyncInfo Success");
                            response.Message = GenericHandler.GetResourceValue("Success", UserLanguage);
                            response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            ErrorLogging.LogInfo("GetCurrentSyncInfo Failed");

                            response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                            response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                        response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged after the failure response is filled and are reported as
                // RecordNotFound.
                response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Creates or updates the owning account's ATH Movil public and private token pair. Both
        /// tokens must be present before anything else is checked. ATHMovilID 0 creates a row and a
        /// positive ID updates one, while a negative ID gets RecordNotFound. The checks allow at
        /// most one active token per owner, and inactive rows are kept and never block a save.
        /// </summary>
        public SetATHMovilResponse SetATHMovilToken(SetATHMovilRequest request)
        {
            string UserLanguage = string.Empty;
            int userId = 0;
            SetATHMovilResponse response = new SetATHMovilResponse();
            GetATHMovilDetail Values = new GetATHMovilDetail();
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    var UserIDs = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();

                    if (!object.Equals(UserIDs, null))
                    {
                        UserLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(UserIDs.UserId), Convert.ToBoolean(UserIDs.IsSubUser));

                        if (UserIDs.IsSubUser == true)
                        {
                            // Convert.ToInt32 turns a null id into 0, which fails the positive-id
                            // check and yields invalidUser.
                            userId = Convert.ToInt32(UserIDs.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(UserIDs.UserId);
                        }

                        if (userId > 0)
                        {
                            if (string.IsNullOrEmpty(request.PublicToken))
                            {
                                response.Message = GenericHandler.GetResourceValue("PublicTokenEmpty", UserLanguage);
                                // Failure statuses in this method come from MessageLog.Failed, not
                                // from the resource lookup, so they do not change with
                                // UserLanguage. Success statuses are still localized.
                                response.Status = MessageLog.Failed.ToString();
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                            if (string.IsNullOrEmpty(request.PrivateToken))
                            {
                                response.Message = GenericHandler.GetResourceValue("PrivateTokenEmpty", UserLanguage);
                                response.Status = MessageLog.Failed.ToString();
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                            if (request.ATHMovilID == 0)
                            {
                                // Creation is refused while any active token exists for the owner.
                                // An owner whose rows are all inactive can still add a new row.
                                if (db.ATHMovilToken.Where(x => x.UserId == userId && x.IsActive == true).Any())
                                {
                                    response.Message = GenericHandler.GetResourceValue("RecordExists", UserLanguage);
                                    response.Status = MessageLog.Failed.ToString();
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return response;
                                }

                                if (!string.IsNullOrEmpty(request.PublicToken) && !string.IsNullOrEmpty(request.PrivateToken))
                                {
                                    ATHMovilToken aTHMovilToken = new ATHMovilToken();
                                    // Both timestamps are set in UTC at creation. Updates later
                                    // change only ModifiedDate.
                                    aTHMovilToken.CreatedDate = DateTime.UtcNow;
                                    aTHMovilToken.ModifiedDate = DateTime.UtcNow;
                                    aTHMovilToken.PrivateToken = request.PrivateToken;
                                    aTHMovilToken.PublicToken = request.PublicToken;
                                    aTHMovilToken.UserId = userId;
                                    aTHMovilToken.IsActive = request.IsActive;
                                    // MerchantId comes from the resolved login row and is set only
                                    // at creation. Updates leave it unchanged.
                                    aTHMovilToken.MerchantId = UserIDs.MerchantId;

                                    db.ATHMovilToken.Add(aTHMovilToken);
                                    db.SaveChanges();

                                    // The new key is read after SaveChanges so the caller can send
                                    // it back as ATHMovilID when updating.
                                    response.ATHMovilId = aTHMovilToken.Id;

                                    // The response echoes the tokens from the request, not values
                                    // read back from the database.
                                    Values.PrivateToken = request.PrivateToken;
                                    Values.PublicToken = request.PublicToken;

                                    response.ResponseData = Values;
                                    response.Message = GenericHandler.GetResourceValue("RecordSaved", UserLanguage);
                                    response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    return response;
                                }
                                else
                                {
                                    response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                    response.Status = MessageLog.Failed.ToString();
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                }
                            }
                            else if (request.ATHMovilID > 0)
                            {
                                // This check ignores request.IsActive. For example, while row 7 is
                                // active, any update to row 8, even one that keeps it inactive,
                                // returns RecordExists.
                                if (db.ATHMovilToken.Where(x => x.UserId == userId && x.IsActive == true && x.Id != request.ATHMovilID).Any())
                                {
                                    response.Message = GenericHandler.GetResourceValue("RecordExists", UserLanguage);
                                    response.Status = MessageLog.Failed.ToString();
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return response;
                                }
                                // Matches on both the row id and the owner, so a token row
                                // belonging to another account is not changed.
                                var updateValues = db.ATHMovilToken.Where(x => x.Id == request.ATHMovilID && x.UserId == userId).FirstOrDefault();
                                if (updateValues != null)
                                {
                                    updateValues.PrivateToken = request.PrivateToken;
                                    updateValues.PublicToken = request.PublicToken;
                                    updateValues.ModifiedDate = DateTime.UtcNow;
                                    updateValues.IsActive = request.IsActive;
                                    db.SaveChanges();

                                    response.ATHMovilId = updateValues.Id;

                                    Values.PrivateToken = request.PrivateToken;
                                    Values.PublicToken = request.PublicToken;

                                    response.ResponseData = Values;
                                    response.Message = GenericHandler.GetResourceValue("RecordUpdated", UserLanguage);
                                    response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    return response;
                                }
                            }
                            else
                            {
                                // Reached only for a negative ATHMovilID.
                                response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                response.Status = MessageLog.Failed.ToString();
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                            response.Status = MessageLog.Failed.ToString();
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                        response.Status = MessageLog.Failed.ToString();
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns the ATH Movil token row of an owning account. Sub-users, and callers whose
        /// IsSubUser is null, get invalidUser because the flag must be false. The first row for the
        /// owner is returned whether or not it is active. With several rows and no ordering, the
        /// database decides which row is first.
        /// </summary>
        public SetATHMovilResponse GetATHMovilToken(SetATHMovilRequest request)
        {
            // Default language used for messages until the user's own language is found.
            string UserLanguage = "en";
            int userId = 0;
            SetATHMovilResponse response = new SetATHMovilResponse();
            GetATHMovilDetail Values = new GetATHMovilDetail();
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    var UserIDs = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();

                    if (!object.Equals(UserIDs, null))
                    {
                        UserLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(UserIDs.UserId), Convert.ToBoolean(UserIDs.IsSubUser));

                        if (UserIDs.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(UserIDs.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(UserIDs.UserId);
                        }

                        if (userId > 0 && UserIDs.IsSubUser == false)
                        {
                            var IsATHMovil = db.ATHMovilToken.Where(x => x.UserId == userId).FirstOrDefault();
                            if (IsATHMovil != null)
                            {
                                Values.ATHMovilId = IsATHMovil.Id;
                                Values.PrivateToken = IsATHMovil.PrivateToken;
                                Values.PublicToken = IsATHMovil.PublicToken;
                                Values.IsActive = IsATHMovil.IsActive;
                                // Dates are returned as strings formatted with the server's
                                // current culture, and a null date becomes an empty string.
                                Values.CreatedDate = Convert.ToString(IsATHMovil.CreatedDate);
                                Values.ModifiedDate = Convert.ToString(IsATHMovil.ModifiedDate);
                                Values.UserId = IsATHMovil.UserId.GetValueOrDefault();
                                Values.MerchantId = IsATHMovil.MerchantId;

                                response.ResponseData = Values;
                                response.Message = GenericHandler.GetResourceValue("Success", UserLanguage);
                                response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                return response;
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                response.Status = MessageLog.Failed.ToString();
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                            response.Status = MessageLog.Failed.ToString();
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", UserLanguage);
                        response.Status = MessageLog.Failed.ToString();
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as RecordNotFound.
                response.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            return response;
        }
    }
}
