/*
 * Data-access methods for the mobile service's roles and role permissions: create a custom role,
 * list roles, update permission flags for one module across several roles, build a
 * module-by-module permission matrix, and list the users holding a role. Each method first
 * resolves the caller from the login name and parent user id through
 * usp_MultipleMobileMerchantIdByEmailId. A sub-user is mapped to its parent's id so that all data
 * is scoped to the owning account, and the caller's own language is fetched for localized
 * messages. Each method opens its own MobileApp_Entities context in a using block, so no database
 * state carries over between calls. Exceptions raised inside each method's try block are logged
 * and returned as a failed response rather than rethrown.
 */
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Web.Script.Serialization;

namespace MobileApp.DAL
{
    /// <summary>
    /// Stateless apart from the DLDetails helper. Every public method returns a response object
    /// whose Message, Status and StatusCode describe the outcome, so callers inspect StatusCode
    /// instead of catching exceptions.
    /// </summary>
    public class DLRolePermission
    {

        /// <summary>
        /// Shared helper whose only use here is GetUserLanguage. Each method calls it once the
        /// caller row is found, passing the caller's own UserId and IsSubUser flag, not the
        /// resolved owner id.
        /// </summary>
        DLDetails objDLDetails = new DLDetails();
        #region MobileApp Service Methods

        #region [AddCustomeRole]
        /// <summary>
        /// This method used for Add/Clone Costume Role
        /// </summary>
        public AddUpdateRoleResponse AddCustomRole(string RoleName, int CopyRoleId, int AssignedRoleId, int UserId, string LoggedInUserName,int ParentUserId)
        {
            // Adds a role for the owning account by calling usp_AddCustomRole, after a
            // duplicate-name check. On success the response carries the stored row. Each branch
            // inside the try returns its own response, so the response log at the end only runs
            // after an exception.
            AddUpdateRoleResponse objResponseData = new AddUpdateRoleResponse();
            RoleDetail objRoleDetail = new RoleDetail();
            string languageCode = string.Empty;
            // Logged before the try block, so this line runs even when the rest of the method
            // fails. AssignedRoleId and ParentUserId are not included in the log.
            ErrorLogging.LogInfo("Entered AddCustomRole Request: Role Name=" + RoleName + ", CopyRoleId=" + CopyRoleId.ToString() + ", UserId=" + UserId.ToString() + ",LoggedInUserName=" + LoggedInUserName);
            try
            {
                using (MobileApp_Entities objMobileApp_Entities = new MobileApp_Entities())
                {
                    // Owner id that scopes the role: the parent's id for a sub-user, otherwise the
                    // caller's own id. For example, a sub-user with UserId 57 and Parent_UserId 12
                    // creates and checks roles under 12.
                    int userId;
                    var userDetails = objMobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName,ParentUserId).FirstOrDefault();
                    if (!object.Equals(userDetails, null))
                    {
                        // Stays empty until this point, so the invalidUser branch below looks up
                        // its message before any language is known.
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));
                        if (Convert.ToBoolean(userDetails.IsSubUser) == true)
                        {
                            userId = Convert.ToInt32(userDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(userDetails.UserId);
                        }
                        // CopyRoleId works only as a gate here: any value of 1 or more passes, and
                        // it is never passed to the procedure. Zero or a negative value returns
                        // EmptyCopyRoleId without touching the database.
                        if (CopyRoleId > 0)
                        {
                            // The duplicate check compares the trimmed name and counts only roles
                            // of the same owner that are active and not deleted. An inactive or
                            // deleted role with the same name therefore does not block creation.
                            if (objMobileApp_Entities.MobileRole.Where(x => x.RoleName == RoleName.Trim() && x.IsActive == true && x.UserId == userId && x.IsDeleted==false).Any())
                            {
                                objResponseData.Message = GenericHandler.GetResourceValue("RoleExist", languageCode);
                                objResponseData.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objResponseData;
                            }
                            // The procedure receives RoleName as passed, AssignedRoleId and the
                            // owner id. Only its first result row is read, and a missing row is
                            // treated the same as a non-success status.
                            usp_AddCustomRole_Result objpAddCustomRole_Result = objMobileApp_Entities.usp_AddCustomRole(RoleName, AssignedRoleId, userId).FirstOrDefault<usp_AddCustomRole_Result>();
                            if (objpAddCustomRole_Result != null)
                            {
                                // Ordinal, case-sensitive comparison, so the procedure must report
                                // exactly "Success". Any other text, including "success", takes
                                // the CustomRoleNotAdded branch.
                                if (objpAddCustomRole_Result.Status.Equals("Success"))
                                {
                                    // Reads the new row back by exact name, owner and non-deleted
                                    // flag. If no row matches, RoleData stays unset, but the call
                                    // still reports success.
                                    var objRoleDetailForLog = objMobileApp_Entities.MobileRole.Where(x => x.RoleName == RoleName && x.UserId == userId && x.IsDeleted==false).FirstOrDefault();
                                    if (objRoleDetailForLog != null)
                                    {
                                        objRoleDetail = new RoleDetail()
                                        {
                                            RoleID = objRoleDetailForLog.RoleID,
                                            RoleName = objRoleDetailForLog.RoleName,
                                            CreatedBy = objRoleDetailForLog.CreatedBy,
                                            CreatedDate = Convert.ToString(objRoleDetailForLog.CreatedDate),
                                            ModifiedBy = objRoleDetailForLog.ModifiedBy,
                                            ModifiedDate =Convert.ToString(objRoleDetailForLog.ModifiedDate),
                                            UserId = objRoleDetailForLog.UserId,
                                            IsActive = objRoleDetailForLog.IsActive,
                                            CopyRoleId = objRoleDetailForLog.CopyRoleId,
                                            AssignedRoleId = objRoleDetailForLog.AssignedRoleId
                                        };
                                        if (objRoleDetail != null)
                                        {
                                            objResponseData.RoleData = objRoleDetail;
                                        }
                                    }
                                    // Success is reported once the procedure says so, whether or
                                    // not the read-back above found the row.
                                    objResponseData.Message = GenericHandler.GetResourceValue("CustomRoleAdded", languageCode);
                                    objResponseData.Status = GenericHandler.GetResourceValue("Success", languageCode);
                                    objResponseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    return objResponseData;
                                }
                                else
                                {
                                    objResponseData.Message = GenericHandler.GetResourceValue("CustomRoleNotAdded", languageCode);
                                    objResponseData.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                    objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objResponseData;
                                }
                            }
                            else
                            {
                                objResponseData.Message = GenericHandler.GetResourceValue("CustomRoleNotAdded", languageCode);
                                objResponseData.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objResponseData;
                            }
                        }
                        else
                        {
                            // Reached when CopyRoleId is 0 or negative.
                            objResponseData.Message = GenericHandler.GetResourceValue("EmptyCopyRoleId", languageCode);
                            objResponseData.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objResponseData;
                        }

                    }
                    else
                    {
                        // Reached when the login name and parent id match no user row.
                        objResponseData.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        objResponseData.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return objResponseData;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception path sets only Status and StatusCode. Message keeps its default,
                // and Status is the enum name rather than a localized resource.
                objResponseData.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            // Only the exception path reaches this line, because every branch inside the try
            // returns earlier.
            ErrorLogging.LogInfo("Entered AddCustomRole Response:" + new JavaScriptSerializer().Serialize(objResponseData));
            return objResponseData;
        }
        #endregion

        #region [GetRoleList]
        /// <summary>
        /// Lists the active, non-deleted roles visible to the owning account: the owner's own roles
        /// plus every role stored with UserId 0. When StartDateTime is set, only roles modified at
        /// or after it are returned. RoleName is written to the log and is not used as a filter.
        /// </summary>
        public GetRoleListResponse GetRoleList(string RoleName, string LoggedInUserName,
            DateTime StartDateTime,int ParentUserId)
        {
            GetRoleListResponse objResponseData = new GetRoleListResponse();
            string languageCode = string.Empty;
            // StartDateTime.ToString uses the current culture, so the logged format depends on the
            // server's settings.
            ErrorLogging.LogInfo("Entered GetRoleList Request: Role Name=" + RoleName + ", LoggedInUserName=" + LoggedInUserName + ", Start Datetime =" + StartDateTime.ToString());
            try
            {
                using (MobileApp_Entities objMobileApp_Entities = new MobileApp_Entities())
                {
                    int userId;
                    var userDetails = objMobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName,ParentUserId).FirstOrDefault();
                    if (!object.Equals(userDetails, null))
                    {
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));
                        if (Convert.ToBoolean(userDetails.IsSubUser) == true)
                        {
                            userId = Convert.ToInt32(userDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(userDetails.UserId);
                        }
                        // Compares against the default DateTime value of 1 January year 1 at
                        // midnight. A caller that leaves StartDateTime unset therefore gets the
                        // full list, while any other value takes the modified-since branch below.
                        if (StartDateTime == Convert.ToDateTime("1/1/0001 12:00:00 AM"))
                        {
                            // ToList runs the query here, so the mapping below works on rows
                            // already in memory, and the context can be disposed without affecting
                            // the result.
                            List<MobileRole> objRoleDetail = objMobileApp_Entities.MobileRole.Where(x => x.IsActive == true && x.IsDeleted==false && (x.UserId==0 || x.UserId==userId)).ToList();
                            if (objRoleDetail != null && objRoleDetail.Count > 0)
                            {
                                // Dates are turned into strings with Convert.ToString under the
                                // current culture, so the string format of CreatedDate and
                                // ModifiedDate follows the server's culture settings.
                                var objRoleDetailList = objRoleDetail.Select(obj => new RoleDetail()
                                {
                                    RoleID = obj.RoleID,
                                    RoleName = obj.RoleName,
                                    IsActive = obj.IsActive,
                                    CreatedBy = obj.CreatedBy,
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    UserId = obj.UserId,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    CopyRoleId = obj.CopyRoleId,
                                    AssignedRoleId = obj.AssignedRoleId
                                });
                                if (objRoleDetailList != null)
                                {
                                    objResponseData.ResponseData = objRoleDetailList.ToList();
                                    // The success path leaves the if-chain without returning, so
                                    // it is the one path that reaches the response log at the end
                                    // of the method.
                                    objResponseData.Message = GenericHandler.GetResourceValue("Success", languageCode);
                                    objResponseData.Status = GenericHandler.GetResourceValue("Success", languageCode);
                                    objResponseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                }
                                else
                                {
                                    objResponseData.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                    objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objResponseData.Message = GenericHandler.GetResourceValue("RoleNotFound", languageCode);
                                    return objResponseData;
                                }
                            }
                            else
                            {
                                // No role matched the filters, for example when the owner has no
                                // roles and no UserId 0 role is active. This is reported as
                                // RoleNotFound rather than as an empty success list.
                                objResponseData.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objResponseData.Message = GenericHandler.GetResourceValue("RoleNotFound", languageCode);
                                return objResponseData;
                            }

                        }
                        else
                        {
                            // Same visibility filter as the full list, plus ModifiedDate on or
                            // after StartDateTime. For example, with StartDateTime set to 10:00, a
                            // role last modified at 09:59 is left out, and one modified exactly at
                            // 10:00 is kept.
                            List<MobileRole> objRoleDetail = objMobileApp_Entities.MobileRole.Where(x => x.ModifiedDate >= StartDateTime).Where(x => x.IsActive == true && x.IsDeleted == false && (x.UserId == 0 || x.UserId == userId)).ToList();
                            if (objRoleDetail != null && objRoleDetail.Count > 0)
                            {
                                var objRoleDetailList = objRoleDetail.Select(obj => new RoleDetail()
                                {
                                    RoleID = obj.RoleID,
                                    RoleName = obj.RoleName,
                                    IsActive = obj.IsActive,
                                    CreatedBy = obj.CreatedBy,
                                    CreatedDate = Convert.ToString(obj.CreatedDate),
                                    ModifiedBy = obj.ModifiedBy,
                                    UserId = obj.UserId,
                                    ModifiedDate = Convert.ToString(obj.ModifiedDate),
                                    CopyRoleId = obj.CopyRoleId,
                                    AssignedRoleId = obj.AssignedRoleId
                                });
                                if (objRoleDetailList != null)
                                {
                                    objResponseData.ResponseData = objRoleDetailList.ToList();
                                    objResponseData.Message = GenericHandler.GetResourceValue("Success", languageCode);
                                    objResponseData.Status = GenericHandler.GetResourceValue("Success", languageCode);
                                    objResponseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                }
                                else
                                {
                                    objResponseData.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                    objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objResponseData.Message = GenericHandler.GetResourceValue("RoleNotFound", languageCode);
                                    return objResponseData;
                                }
                            }
                            else
                            {
                                objResponseData.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objResponseData.Message = GenericHandler.GetResourceValue("RoleNotFound", languageCode);
                                return objResponseData;
                            }
                        }
                    }
                    else
                    {
                        // Reached when no user row matches the login name and parent id, before
                        // languageCode has been set.
                        objResponseData.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        objResponseData.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return objResponseData;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether in the lookup, the query or the mapping, is reported as
                // RoleNotFound. The method returns here, so the response log below is skipped.
                objResponseData.Message = GenericHandler.GetResourceValue("RoleNotFound", languageCode);
                objResponseData.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                objResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);

                return objResponseData;
            }
            // Logs the serialized response for the success path only. Every failure path inside
            // the try returns before this line.
            ErrorLogging.LogInfo("Entered GetRoleList Method Response:" + new JavaScriptSerializer().Serialize(objResponseData));
            return objResponseData;
        }
        #endregion

        #region [UpdateRolePermission]
        /// <summary>
        /// Applies IsAllow flags from the request to the owner's RolePermission rows for one
        /// module, one role at a time. Granting the all-cash permission also grants the related
        /// cash-management rows for that role. Each changed row is saved on its own.
        /// </summary>
        public UpdateRolePermissionResponse UpdateRolePermission(AddRolePermissionRequest addRolePermissionRequest)
        {
            var objResponse = new UpdateRolePermissionResponse();
            string languageCode = string.Empty;
            // Starts at 0 and is replaced by the resolved owner id. Because the permission queries
            // exclude UserId 0, an owner that resolves to 0 matches no rows.
            int UserId=0;
            string RoleID = string.Empty;
            try
            {
                using (MobileApp_Entities obj = new MobileApp_Entities())
                {
                    var userDetails = obj.usp_MultipleMobileMerchantIdByEmailId(addRolePermissionRequest.LoggedInUserName, addRolePermissionRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userDetails, null))
                    {
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));
                        if (Convert.ToBoolean(userDetails.IsSubUser) == true)
                        {
                            UserId = Convert.ToInt32(userDetails.Parent_UserId);
                        }
                        else
                        {
                            UserId = Convert.ToInt32(userDetails.UserId);
                        }

                        // A null or empty RoleAcess list is reported as ModuleNotFound, not as an
                        // empty update.
                        if (addRolePermissionRequest.RoleAcess != null && addRolePermissionRequest.RoleAcess.Count > 0)
                        {
                            // Each entry names a role and the IsAllow value to apply to that
                            // role's rows for addRolePermissionRequest.ModuleId. Entries are
                            // processed in request order, and a later entry for the same role
                            // overwrites an earlier one.
                            foreach (var objRoleAccessDetails in addRolePermissionRequest.RoleAcess)
                            {
                                // Only the owner's own rows are updated. Rows stored with UserId 0
                                // are never changed here. A role with no matching rows is skipped
                                // without any error.
                                var RolePermissionDetails = obj.RolePermission.Where(x => x.ModuleID == addRolePermissionRequest.ModuleId && x.RoleID == objRoleAccessDetails.RoleID && (x.UserId != 0 && x.UserId == UserId)).ToList();
                                if (RolePermissionDetails != null && RolePermissionDetails.Count > 0)
                                {
                                    foreach (var item in RolePermissionDetails)
                                    {
                                        // The cascade below runs only when granting the all-cash
                                        // permission. Revoking it takes the else branch, which
                                        // changes just this row and leaves the other
                                        // cash-management rows as they are.
                                        if (item.ModuleID == MobileAppStaticValue.AllCashPermissions && objRoleAccessDetails.IsAllow)
                                        {
                                            // Selects the role's rows in the CashManagement module
                                            // group, excluding the ConfigureCashDenomination
                                            // module and limited to the owner's own rows. Every
                                            // one of these is switched on when all-cash access is
                                            // granted.
                                            var RolePermissionDetailsCashManagement = obj.RolePermission.Where(x => x.ModuleGroupID == MobileAppStaticValue.CashManagement && x.ModuleID != MobileAppStaticValue.ConfigureCashDenomination && x.RoleID == objRoleAccessDetails.RoleID && (x.UserId != 0 && x.UserId == UserId)).ToList();
                                            if (RolePermissionDetailsCashManagement != null && RolePermissionDetailsCashManagement.Count > 0)
                                            {
                                                foreach (var itemCash in RolePermissionDetailsCashManagement)
                                                {
                                                    itemCash.IsAllow = true;
                                                    // SaveChanges is called after each row. Rows saved
                                                    // before an exception stay committed, even though
                                                    // the response then reports failure.
                                                    obj.SaveChanges();
                                                }
                                            }
                                            item.IsAllow = objRoleAccessDetails.IsAllow;
                                            obj.SaveChanges();
                                        }
                                        else
                                        {
                                            // Applies the requested flag to a non-cascading row.
                                            item.IsAllow = objRoleAccessDetails.IsAllow;
                                            obj.SaveChanges();
                                        }
                                    }

                                    if (string.IsNullOrEmpty(RoleID))
                                    {
                                        RoleID += objRoleAccessDetails.RoleID.ToString();
                                    }
                                    else
                                    {
                                        RoleID = RoleID + "," + objRoleAccessDetails.RoleID.ToString();
                                    }
                                }
                            }

                            // Success is reported after all entries are processed, even if none of
                            // them matched a permission row.
                            objResponse.Message = GenericHandler.GetResourceValue("RoleUpdated", languageCode);
                            objResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                        }
                        else
                        {
                            // Reached only when RoleAcess is null or empty.
                            objResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", languageCode);
                            objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        objResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return objResponse;
                    }

                }

            }
            catch (Exception ex)
            {
                // A null request, a lookup failure or a save failure all end here and are reported
                // as ModuleNotFound. Rows already saved in earlier iterations are not rolled back.
                ErrorLogging.LogError(ex);
                objResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", languageCode);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            return objResponse;
        }
        #endregion

        #region [GetRolePermisions]
        /// <summary>
        /// Builds a permission matrix for the owning account: one entry per module name with its
        /// ids, its group and the allow flag of each role. The data comes from a single call to
        /// usp_GetRolePermissionDetails, which is filtered in memory by owner.
        /// </summary>
        public GetRolePermisionResponse GetRolePermisions(RolePermisionRequest objRolePermisionRequest)
        {

            GetRolePermisionResponse objGetRolePermission = new GetRolePermisionResponse();
            string languageCode = string.Empty;
            // Starts at 0 and is replaced by the resolved owner id before the in-memory filter
            // below uses it.
            int UserId = 0;          
            try
            {
                using (MobileApp_Entities objMobileApp_Entities = new MobileApp_Entities())
                {
                    var userDetails = objMobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(objRolePermisionRequest.LoggedInUserName,objRolePermisionRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userDetails, null))
                    {
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));
                        if (Convert.ToBoolean(userDetails.IsSubUser) == true)
                        {
                            UserId = Convert.ToInt32(userDetails.Parent_UserId);
                        }
                        else
                        {
                            UserId = Convert.ToInt32(userDetails.UserId);
                        }
                        // The procedure takes no user argument, so every row it returns is loaded
                        // into memory. Scoping to the owner happens in the following filter.
                        List<usp_GetRolePermissionDetails_Result> spRolePermissionDetails = objMobileApp_Entities.usp_GetRolePermissionDetails().Distinct().ToList();

                        if (spRolePermissionDetails != null && spRolePermissionDetails.Count > 0)
                        {
                            List<RolePermisionResponse> objMerchantResponse = new List<RolePermisionResponse>();

                            // Keeps only the owner's rows. When this is empty, ResponseData
                            // becomes an empty list and the call still reports success.
                            var spRolePermissionDetailsMerchantWise = spRolePermissionDetails.Where(x => x.UserId == UserId).ToList();

                            // Module names are taken from all rows, not only the owner's. For a
                            // module that has rows only for other owners, the lookups below find
                            // nothing: ModuleID and ModuleGroupId come out as 0, ModuleGroupName
                            // as null, and RoleAcess as an empty list.
                            var ModuleNameList = spRolePermissionDetails.Select(x => x.ModuleName).Distinct().ToList();
                            if (spRolePermissionDetailsMerchantWise != null && spRolePermissionDetailsMerchantWise.Count > 0)
                            {
                                if (ModuleNameList != null && ModuleNameList.Count > 0)
                                {
                                    // One RolePermisionResponse is produced per distinct module
                                    // name, in the order the names first appear in the procedure
                                    // result.
                                    for (int i = 0; i < ModuleNameList.Count; i++)
                                    {
                                        RolePermisionResponse objRolePermission = new RolePermisionResponse();
                                        List<RoleDetails> objListRoleDetails = new List<RoleDetails>();
                                        var ModuleName = ModuleNameList[i].ToString();
                                        objRolePermission.ModuleName = ModuleName;
                                        // When a module has several rows, ModuleID and
                                        // ModuleGroupName are taken from the owner's first row for
                                        // that module.
                                        int ModuleID = spRolePermissionDetailsMerchantWise.Where(x => x.ModuleName == objRolePermission.ModuleName).Select(x => x.ModuleID).FirstOrDefault();
                                        objRolePermission.ModuleID = ModuleID;
                                        string ModuleGroupName = spRolePermissionDetailsMerchantWise.Where(x => x.ModuleName == objRolePermission.ModuleName).Select(x => x.ModuleGroupName).FirstOrDefault();
                                        objRolePermission.ModuleGroupName = ModuleGroupName;
                                        // The group id is looked up by group name rather than by
                                        // module, so it comes from the first owner row in that
                                        // group. Convert.ToInt32 turns a missing or null value
                                        // into 0.
                                        int ModuleGroupID = Convert.ToInt32(spRolePermissionDetailsMerchantWise.Where(x => x.ModuleGroupName == objRolePermission.ModuleGroupName).Select(x => x.ModuleGroupID).FirstOrDefault());
                                        objRolePermission.ModuleGroupId = ModuleGroupID;
                                        // The list is attached before it is filled. Because the
                                        // same list object is then filled by the loop below, the
                                        // response sees every role added to it.
                                        objRolePermission.RoleAcess = objListRoleDetails;
                                        foreach (var rolesData in spRolePermissionDetailsMerchantWise.Where(x => x.ModuleName == objRolePermission.ModuleName).ToList())
                                        {
                                            RoleDetails rDetails = new RoleDetails();
                                            rDetails.RoleID = rolesData.RoleID;
                                            // Trim is called on RoleName, so a null role name
                                            // throws. The exception is caught below and reported
                                            // as ModuleNotFound.
                                            rDetails.RoleName = rolesData.RoleName.Trim();
                                            rDetails.IsAllow = rolesData.IsAllow;
                                            objListRoleDetails.Add(rDetails);
                                        }
                                        objMerchantResponse.Add(objRolePermission);                                        
                                    }
                                }

                            }
                            // Set for every owner, including an empty list when the owner has no
                            // rows.
                            objGetRolePermission.ResponseData = objMerchantResponse;

                        }
                        else
                        {
                            objGetRolePermission.Message = GenericHandler.GetResourceValue("ModuleNotFound", languageCode);
                            objGetRolePermission.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            objGetRolePermission.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objGetRolePermission;
                        }
                        // Reached after ResponseData is set, whether or not the owner had any
                        // rows.
                        objGetRolePermission.Message = GenericHandler.GetResourceValue("Success", languageCode);
                        objGetRolePermission.Status = GenericHandler.GetResourceValue("Success", languageCode);
                        objGetRolePermission.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // Reached when the login name and parent id match no user row. No early
                        // return is needed, because the method ends right after.
                        objGetRolePermission.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        objGetRolePermission.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        objGetRolePermission.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a null request object or a null role name, is reported
                // as ModuleNotFound.
                objGetRolePermission.Message = GenericHandler.GetResourceValue("ModuleNotFound", languageCode);
                objGetRolePermission.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                objGetRolePermission.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return objGetRolePermission;
            
        }
        #endregion

        #region GetRolewiseUserList
        /// <summary>
        /// /GetRolewiseUserList
        /// </summary>        
        public RolewiseUserDetailResponse GetRolewiseUserList(string LoggedInUserName, int RoleId, int ParentUserId = 0)
        {
            // Lists the users assigned to one role within the owning account, using
            // USP_GetRolewiseUserDetails. ParentUserId defaults to 0 when the caller does not pass
            // it.
            RolewiseUserDetailResponse objRolewiseUserDetailResponse = new RolewiseUserDetailResponse();
            string languageCode = string.Empty;
            try
            {
                using (MobileApp_Entities objMobileApp_Entities = new MobileApp_Entities())
                {
                    int userId;
                    var userDetails = objMobileApp_Entities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(userDetails, null))
                    {
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));
                        if (Convert.ToBoolean(userDetails.IsSubUser) == true)
                        {
                            userId = Convert.ToInt32(userDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(userDetails.UserId);
                        }
                        // A RoleId of 0 or less returns RoleNotPresent without calling the
                        // procedure.
                        if (RoleId > 0)
                        {
                            // The procedure receives the resolved owner id, so a sub-user sees the
                            // users under its parent account. ToList loads the rows before the
                            // mapping below.
                            var sprolewiseUserDetails = objMobileApp_Entities.USP_GetRolewiseUserDetails(RoleId,userId).ToList();
                            if (sprolewiseUserDetails != null && sprolewiseUserDetails.Count > 0)
                            {
                                // A null RoleId from the procedure becomes 0. IsSubuser arrives as
                                // a number: 0 maps to false, and any other value, such as 1 or 2,
                                // maps to true.
                                var sprolewiseUserDetailsResult = sprolewiseUserDetails.Select(obj => new RolewiseUserDetail()
                                {
                                    RoleId = obj.RoleId.GetValueOrDefault(),
                                    RoleName = obj.RoleName,
                                    UserId = obj.UserId,
                                    UserName = obj.UserName,
                                    EmailId = obj.EmailId,
                                    FirstName = obj.FirstName,
                                    LastName = obj.LastName,
                                    IsSubUser = (obj.IsSubuser==0? false:true)
                                });

                                if (sprolewiseUserDetailsResult != null)
                                {
                                    // The success path does not return here. It falls through to
                                    // the return at the end of the method.
                                    objRolewiseUserDetailResponse.ResponseData = sprolewiseUserDetailsResult.ToList();
                                    objRolewiseUserDetailResponse.Message = GenericHandler.GetResourceValue("Success", languageCode);
                                    objRolewiseUserDetailResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                                    objRolewiseUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                }
                                else
                                {
                                    objRolewiseUserDetailResponse.Message = GenericHandler.GetResourceValue("RoleNotPresent", languageCode);
                                    objRolewiseUserDetailResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                    objRolewiseUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objRolewiseUserDetailResponse;
                                }
                            }
                            else
                            {
                                // An empty result from the procedure is reported as RoleNotPresent
                                // rather than as an empty success list.
                                objRolewiseUserDetailResponse.Message = GenericHandler.GetResourceValue("RoleNotPresent", languageCode);
                                objRolewiseUserDetailResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                                objRolewiseUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objRolewiseUserDetailResponse;
                            }
                        }
                        else
                        {
                            // Reached when RoleId is 0 or negative.
                            objRolewiseUserDetailResponse.Message = GenericHandler.GetResourceValue("RoleNotPresent", languageCode);
                            objRolewiseUserDetailResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                            objRolewiseUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objRolewiseUserDetailResponse;
                        }
                    }
                    else
                    {
                        objRolewiseUserDetailResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        objRolewiseUserDetailResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        objRolewiseUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return objRolewiseUserDetailResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported as RoleNotPresent, with the enum name as Status rather
                // than a localized resource.
                objRolewiseUserDetailResponse.Message = GenericHandler.GetResourceValue("RoleNotPresent", languageCode);
                objRolewiseUserDetailResponse.Status = MobileApp.Utility.MessageLog.Failed.ToString();
                objRolewiseUserDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
                return objRolewiseUserDetailResponse;
            }
            // Reached only on the success path, since every failure branch returns earlier.
            return objRolewiseUserDetailResponse;
        }
        #endregion
        #endregion
    }
}
