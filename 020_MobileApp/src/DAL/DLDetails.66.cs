/*
 * Lists table records for a merchant account in three ways and wraps each result in a response
 * with a localized message and a status. Each method opens its own entity context and resolves the
 * caller through the usp_MultipleMobileMerchantIdByEmailId procedure, using only the first row it
 * returns. It then picks the caller's language and the owner account id, which is the parent for a
 * sub-user, and queries and maps the matching rows. GetTableDetails also derives a colour code and
 * guest and item flags for each table from GuestDetails and User rows. The methods share the same
 * failure paths: an unknown caller gives invalidUser, an empty result gives a not-found message,
 * and any exception is logged and turned into a failed response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MobileApp.Model;
using System.Data.Entity;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns the owner account's active, non-deleted tables, each with guest, invoice and
        /// colour-code flags; IsAllTable false keeps only tables with no seating group.
        /// </summary>
        public GetTableDetailsResponse GetTableDetails(string LoggedInUserName, int ParentUserId, bool IsAllTable)
        {
            // Owner account id used to filter tables; it stays 0 until the merchant lookup
            // succeeds.
            var userId = 0;
            // Colour codes written to Colorcode: Orange 0, Green 1, Red 2, Purple 3.
            int colorcode_Orange = 0;
            int colorcode_Green = 1;
            int colorcode_Red = 2;
            int colorcode_Purple = 3;
            // Stays empty until the merchant row is found, so the invalidUser message and an early
            // exception both look up resources with this unset value.
            var userlanguage = string.Empty;
            GetTableDetailsResponse response = new GetTableDetailsResponse();
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // The procedure is keyed on the login name and the parent id passed in; only
                    // its first row is used, and no row means the caller is unknown.
                    usp_MultipleMobileMerchantIdByEmailId_Result dbMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();

                    if (!object.Equals(dbMerchant, null))
                    {
                        // Language comes from the matched user's own id and sub-user flag, before
                        // userId is switched to the parent below.
                        userlanguage = GetUserLanguage(Convert.ToInt32(dbMerchant.UserId), Convert.ToBoolean(dbMerchant.IsSubUser));

                        // A sub-user works on the parent's tables, so tables are looked up by the
                        // parent's id; a non-sub-user owns them directly.
                        if (dbMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(dbMerchant.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(dbMerchant.UserId);
                        }
                        // The "all" mode includes tables that belong to a seating group; the other
                        // branch excludes them through SeatingGroupId == null.
                        if (IsAllTable == true)
                        {
                            List<TableDetails> lstTables = dbEntities.TableDetails.Where(x => x.Parent_UserId == userId && x.IsActive == true && x.IsDeleted == false).ToList();
                            if (lstTables != null && lstTables.Count > 0)
                            {
                                List<GetTableDetailsResponseData> lstTable = new List<GetTableDetailsResponseData>();
                                // Each table makes several extra queries: the seating group, three
                                // GuestDetails checks and one User check.
                                foreach (var objTable in lstTables)
                                {
                                    GetTableDetailsResponseData objData = new GetTableDetailsResponseData();
                                    objData.Id = Convert.ToString(objTable.Id);
                                    objData.Capacity = Convert.ToString(objTable.Capacity);
                                    objData.CreatedBy = objTable.CreatedBy;
                                    objData.TableNumber = objTable.TableName;
                                    objData.Capacity = Convert.ToString(objTable.Update_Capacity);
                                    objData.AssignedTo = Convert.ToInt32(objTable.AssignedTo);
                                    objData.ModifiedDate = Convert.ToString(objTable.ModifiedDate);
                                    objData.IsActive = objTable.IsActive;
                                    objData.IsAssigned = objTable.IsAssigned;
                                    objData.IsSubUser = objTable.IsSubUser;
                                    objData.IsAlreadyClaimedOnce = objTable.IsAlreadyClaimedOnce;
                                    // Assigned-user details come from this class's UserDetails,
                                    // called with the table's AssignedTo value and owner id.
                                    objData.Usertabledata = UserDetails(objTable.AssignedTo, objTable.Parent_UserId);
                                    objData.SeatingGroupId = objTable.SeatingGroupId;
                                    // SeatingName is filled only when the group exists and is not
                                    // deleted and at least one unreleased guest row points at this
                                    // table; otherwise it is left unset.
                                    var getseatingname = dbEntities.SeatingGroup.Where(x => x.Id == objTable.SeatingGroupId && x.IsDelete == false).FirstOrDefault();
                                    if (getseatingname != null)
                                    {
                                        var tableId = objTable.Id;
                                        var getseatinggroupname = dbEntities.GuestDetails.Where(x => x.TableId == tableId && x.IsRelease == false).ToList();
                                        if (getseatinggroupname != null && getseatinggroupname.Count > 0)
                                        {
                                            objData.SeatingName = getseatingname.SeatingName;
                                        }
                                    }
                                    var TableId = Convert.ToInt32(objTable.Id);
                                    // The guest flag needs an active, non-deleted, flagged and
                                    // unreleased guest row for this table.
                                    bool iGuestData = dbEntities.GuestDetails.Any(x => x.TableId == TableId && x.IsActive == true && x.IsDeleted == false && x.IsFlag == true && x.IsRelease == false);
                                    if (iGuestData == true)
                                    {
                                        objData.IsGuestData = true;
                                    }
                                    else
                                    {
                                        objData.IsGuestData = false;
                                    }

                                    // AssignedTo is converted to an int; a null value becomes 0,
                                    // while a non-numeric one throws and the catch block turns the
                                    // whole call into a failed response.
                                    var Assignedto = Convert.ToInt32(objTable.AssignedTo);
                                    bool IsUserExist = dbEntities.User.Any(x => x.UserId == Assignedto);
                                    // True when any active, non-deleted guest row for the table
                                    // has a nonzero InvoiceId; released rows still count here.
                                    bool iGuestDataFalg = dbEntities.GuestDetails.Any(x => x.TableId == TableId && x.IsActive == true && x.IsDeleted == false && x.InvoiceId != 0);
                                    // The checks run in order and the first match wins. Example:
                                    // guest flag true, invoice rows present, assigned user exists,
                                    // IsAssigned true and IsSubUser false fails the first six
                                    // checks and lands on Green (1). A case matching none of them,
                                    // such as no guest flag, no invoice, user exists, IsAssigned
                                    // true and IsSubUser true, leaves Colorcode unassigned.
                                    if (objData.IsGuestData == false && IsUserExist == false && iGuestDataFalg == false)
                                    {
                                        objData.Colorcode = colorcode_Orange;
                                    }
                                    else if (objData.IsGuestData == false && iGuestDataFalg == false && objData.IsAssigned != true)
                                    {
                                        objData.Colorcode = colorcode_Orange;
                                    }
                                    else if (objData.IsGuestData == true && iGuestDataFalg == false && IsUserExist == false)
                                    {
                                        objData.Colorcode = colorcode_Purple;
                                    }
                                    else if (objData.IsGuestData == true && iGuestDataFalg == true && IsUserExist != true)
                                    {
                                        objData.Colorcode = colorcode_Purple;
                                    }
                                    else if (objData.IsGuestData == true && objData.IsAssigned != true && iGuestDataFalg == true)
                                    {
                                        objData.Colorcode = colorcode_Purple;
                                    }
                                    else if (objData.IsGuestData == false && objData.IsSubUser == false && iGuestDataFalg == false && objData.IsAssigned == true)
                                    {
                                        objData.Colorcode = colorcode_Red;
                                    }
                                    else if (objData.IsGuestData == true && iGuestDataFalg == true && objData.IsSubUser == false && objData.IsAssigned == true)
                                    {
                                        objData.Colorcode = colorcode_Green;
                                    }
                                    else if (objData.IsGuestData == true && iGuestDataFalg == false && objData.IsSubUser == false && objData.IsAssigned == true)
                                    {
                                        objData.Colorcode = colorcode_Green;
                                    }
                                    // Unlike the invoice check above, this one ignores IsActive
                                    // and IsDeleted but does exclude released guest rows.
                                    bool fGuestItem = dbEntities.GuestDetails.Any(x => x.IsRelease == false && x.InvoiceId != 0 && x.TableId == TableId);
                                    if (fGuestItem)
                                    {
                                        objData.IsItemExist = true;
                                    }
                                    else
                                    {
                                        objData.IsItemExist = false;
                                    }
                                    lstTable.Add(objData);
                                }
                                // The success response carries one entry per table, in the order
                                // the query returned them.
                                response.ResponseData = lstTable;
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                response.Message = GenericHandler.GetResourceValue("TableDetails", userlanguage);
                                response.Status = GenericHandler.GetResourceValue("Success", userlanguage);
                                return response;
                            }
                            else
                            {
                                // An empty table list is reported as a failure and ResponseData is
                                // left unset.
                                response.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", userlanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                response.Status = GenericHandler.GetResourceValue("Failed", userlanguage);
                                return response;
                            }
                        }
                        else
                        {
                            // Same owner and active filters as the all-tables branch, limited to
                            // tables with no seating group.
                            List<TableDetails> lstTables = dbEntities.TableDetails.Where(x => x.Parent_UserId == userId
                          && x.IsActive == true && x.IsDeleted == false && x.SeatingGroupId == null).ToList();
                            if (lstTables != null && lstTables.Count > 0)
                            {
                                List<GetTableDetailsResponseData> lstTable = new List<GetTableDetailsResponseData>();
                                foreach (var objTable in lstTables)
                                {
                                    // This branch fills more fields than the all-tables branch,
                                    // including LoggedInUserName, MerchantId, ParentUserId and
                                    // CreatedDate.
                                    GetTableDetailsResponseData objData = new GetTableDetailsResponseData();
                                    objData.LoggedInUserName = objTable.CreatedBy;
                                    objData.MerchantId = objTable.MerchantId;
                                    objData.ParentUserId = objTable.Parent_UserId;
                                    objData.TableNumber = objTable.TableName;
                                    objData.Capacity = Convert.ToString(objTable.Update_Capacity);
                                    objData.Id = Convert.ToString(objTable.Id);
                                    objData.CreatedBy = objTable.CreatedBy;
                                    objData.CreatedDate = Convert.ToString(objTable.CreatedDate);
                                    objData.ModifiedDate = Convert.ToString(objTable.ModifiedDate);
                                    objData.IsActive = objTable.IsActive;
                                    objData.IsAssigned = objTable.IsAssigned;
                                    objData.IsSubUser = objTable.IsSubUser;
                                    objData.AssignedTo = Convert.ToInt32(objTable.AssignedTo);
                                    objData.Usertabledata = UserDetails(objTable.AssignedTo, objTable.Parent_UserId);
                                    objData.SeatingGroupId = objTable.SeatingGroupId;
                                    objData.IsAlreadyClaimedOnce = objTable.IsAlreadyClaimedOnce;
                                    // The query already limits rows to a null SeatingGroupId, so
                                    // this lookup only runs if a mapped value is greater than 0;
                                    // it also requires the group to be active.
                                    if (objData.SeatingGroupId > 0)
                                    {
                                        objData.SeatingName = dbEntities.SeatingGroup.Where(x => x.Id == objData.SeatingGroupId && x.IsActive == true && x.IsDelete == false).Select(x => x.SeatingName).FirstOrDefault();
                                    }
                                    var TableId = Convert.ToInt32(objTable.Id);
                                    // Uses the same guest, invoice and user checks and the same
                                    // ordered colour rules as the all-tables branch, with IsTable
                                    // as the invoice flag.
                                    bool IsGuestData = dbEntities.GuestDetails.Any(x => x.TableId == TableId && x.IsActive == true && x.IsDeleted == false && x.IsFlag == true && x.IsRelease == false);
                                    if (IsGuestData == true)
                                    {
                                        objData.IsGuestData = true;
                                    }
                                    else
                                    {
                                        objData.IsGuestData = false;
                                    }
                                    bool IsTable = dbEntities.GuestDetails.Any(x => x.TableId == TableId && x.IsActive == true && x.IsDeleted == false && x.InvoiceId != 0);
                                    var Assignedto = Convert.ToInt32(objTable.AssignedTo);
                                    bool IsUserExist = dbEntities.User.Any(x => x.UserId == Assignedto);
                                    // The colour rules match the other branch's rules in content
                                    // and order; a change to one usually needs the same change in
                                    // the other.
                                    if (objData.IsGuestData == false && IsUserExist == false && IsTable == false)
                                    {
                                        objData.Colorcode = colorcode_Orange;
                                    }
                                    else if (objData.IsGuestData == false && IsTable == false && objData.IsAssigned != true)
                                    {
                                        objData.Colorcode = colorcode_Orange;
                                    }
                                    else if (objData.IsGuestData == true && IsTable == false && IsUserExist == false)
                                    {
                                        objData.Colorcode = colorcode_Purple;
                                    }
                                    else if (objData.IsGuestData == true && IsTable == true && IsUserExist != true)
                                    {
                                        objData.Colorcode = colorcode_Purple;
                                    }
                                    else if (objData.IsGuestData == true && objData.IsAssigned != true && IsTable == true)
                                    {
                                        objData.Colorcode = colorcode_Purple;
                                    }
                                    else if (objData.IsGuestData == false && objData.IsSubUser == false && IsTable == false && objData.IsAssigned == true)
                                    {
                                        objData.Colorcode = colorcode_Red;
                                    }
                                    else if (objData.IsGuestData == true && IsTable == true && objData.IsSubUser == false && objData.IsAssigned == true)
                                    {
                                        objData.Colorcode = colorcode_Green;
                                    }
                                    else if (objData.IsGuestData == true && IsTable == false && objData.IsSubUser == false && objData.IsAssigned == true)
                                    {
                                        objData.Colorcode = colorcode_Green;
                                    }
                                    // Sets IsItemExist when any unreleased guest row for the table
                                    // has a nonzero InvoiceId.
                                    bool fGuestItem = dbEntities.GuestDetails.Any(x => x.IsRelease == false && x.InvoiceId != 0 && x.TableId == TableId);
                                    if (fGuestItem)
                                    {
                                        objData.IsItemExist = true;
                                    }
                                    else
                                    {
                                        objData.IsItemExist = false;
                                    }
                                    lstTable.Add(objData);
                                }
                                response.ResponseData = lstTable;
                                response.Message = GenericHandler.GetResourceValue("TableDetails", userlanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                response.Status = GenericHandler.GetResourceValue("Success", userlanguage);
                                return response;
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", userlanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                response.Status = GenericHandler.GetResourceValue("Failed", userlanguage);
                                return response;
                            }

                        }
                    }
                    else
                    {

                        // The caller was not found, so no language has been resolved yet.
                        response.Message = GenericHandler.GetResourceValue("invalidUser", userlanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", userlanguage);
                        return response;
                    }
                }

            }
            catch (Exception ex)

            {

                // Any failure, including a bad conversion or a database error, ends here. Status
                // uses MessageLog.Failed.ToString() instead of a resource lookup, and the error is
                // logged.
                response.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", userlanguage);
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);

            }
            // Only the catch path falls through to here, because every other branch returns early.
            return response;
        }
        /// <summary>
        /// Returns the owner account's active, non-deleted tables with no seating group that are
        /// assigned to UserId, with guest and item flags but no colour code or seating name.
        /// </summary>
        public GetTableDetailsResponse GetTableDetailsByEmployee(string LoggedInUserName, int UserId, int ParentUserId)
        {
            GetTableDetailsResponse response = new GetTableDetailsResponse();
            List<TableDetails> lstTables = new List<TableDetails>();
            List<GetTableDetailsResponseData> lstTable = new List<GetTableDetailsResponseData>();
            User user = new User();
            MobileUserDetails mobileUser = new MobileUserDetails();
            var userLanguage = string.Empty;
            string UserData = string.Empty;
            // AssignedTo is compared as text, so the numeric UserId is turned into a string for
            // the filter below.
            UserData = Convert.ToString(UserId);
            int userId = 0;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result dbMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();

                    if (!object.Equals(dbMerchant, null))
                    {
                        userLanguage = GetUserLanguage(Convert.ToInt32(dbMerchant.UserId), Convert.ToBoolean(dbMerchant.IsSubUser));

                        if (dbMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(dbMerchant.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(dbMerchant.UserId);
                        }

                        // The tables must be assigned to UserId and owned by the resolved owner
                        // id; ParentUserId only feeds the procedure lookup.
                        lstTables = dbEntities.TableDetails.Where(x => x.AssignedTo == UserData && x.Parent_UserId == userId
                       && x.IsActive == true && x.SeatingGroupId == null && x.IsDeleted == false).ToList();
                        if (lstTables != null && lstTables.Count > 0)
                        {
                            // This projection is deferred, so its GuestDetails queries run when
                            // data.ToList() executes below, while dbEntities is still open inside
                            // the using block; enumerating it after the block would hit a disposed
                            // context.
                            var data = lstTables.Select(obj =>
                             new GetTableDetailsResponseData()
                             {
                                 Id = Convert.ToString(obj.Id),
                                 MerchantId = obj.MerchantId,
                                 CreatedBy = obj.CreatedBy,
                                 LoggedInUserName = obj.CreatedBy,
                                 CreatedDate = obj.CreatedDate.ToString(),
                                 ModifiedDate = obj.ModifiedDate.ToString(),
                                 TableNumber = Convert.ToString(obj.TableName),
                                 Capacity = Convert.ToString(obj.Update_Capacity),
                                 IsSubUser = obj.IsSubUser,
                                 IsAssigned = obj.IsAssigned,
                                 AssignedTo = Convert.ToInt32(obj.AssignedTo),
                                 IsActive = obj.IsActive,
                                 Usertabledata = UserDetails(obj.AssignedTo, obj.UserId),
                                 IsGuestData = dbEntities.GuestDetails.Where(x => x.TableId == obj.Id && x.IsActive == true && x.IsDeleted == false).Select(x => x.IsFlag).FirstOrDefault(),
                                 IsItemExist = dbEntities.GuestDetails.Any(x => x.IsRelease == false && x.InvoiceId != 0 && x.TableId == obj.Id)
                             });
                            // Materializing the list here runs all per-table guest queries, two
                            // for each table.
                            response.ResponseData = data.ToList();
                            response.Message = GenericHandler.GetResourceValue("TableData", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                            return response;
                        }
                        else
                        {
                            // No matching assigned table gives a failed response with ResponseData
                            // left unset.
                            response.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            return response;
                        }
                    }
                    else
                    {

                        response.Message = GenericHandler.GetResourceValue("invalidUser", userLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                        return response;
                    }
                }

            }
            catch (Exception ex)

            {
                // Exceptions, including a failed numeric conversion while mapping, are logged and
                // reported with the not-found message.
                response.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", userLanguage);
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }
        /// <summary>
        /// Returns the active, assigned AssignTable rows for UserId that the logged-in user
        /// created, mapped into TableAssignDetailResponseData.
        /// </summary>
        public TableAssignDetailResponse GetTableAssignDetails(string LoggedInUserName, int UserId, int ParentUserId)
        {
            TableAssignDetailResponse response = new TableAssignDetailResponse();
            List<AssignTable> lstTables = new List<AssignTable>();
            List<TableAssignDetailResponseData> lstTable = new List<TableAssignDetailResponseData>();
            var userLanguage = string.Empty;
            int userId = 0;
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    // The caller must resolve through the procedure to pass; the row also supplies
                    // the language used for messages.
                    usp_MultipleMobileMerchantIdByEmailId_Result dbMerchant = dbEntities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();

                    if (!object.Equals(dbMerchant, null))
                    {
                        userLanguage = GetUserLanguage(Convert.ToInt32(dbMerchant.UserId), Convert.ToBoolean(dbMerchant.IsSubUser));

                        if (dbMerchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(dbMerchant.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(dbMerchant.UserId);
                        }

                        // Rows are filtered by the UserId argument and by CreatedBy matching the
                        // login name, not by the resolved owner id, so only assignments this login
                        // created are returned.
                        lstTables = dbEntities.AssignTable.Where(x => x.UserId == UserId && x.CreatedBy == LoggedInUserName && x.IsActive == true && x.IsAssigned == true).ToList();
                        if (lstTables != null && lstTables.Count > 0)
                        {
                            // The projection only copies columns and makes no extra queries;
                            // ToList below materializes it.
                            var data = lstTables.Select(obj =>
                               new TableAssignDetailResponseData()
                               {
                                   Id = Convert.ToString(obj.Id),
                                   MerchantId = obj.MerchantId,
                                   CreatedBy = obj.CreatedBy,
                                   CreatedDate = obj.CreatedDate.ToString(),
                                   ModifiedDate = obj.ModifiedDate.ToString(),
                                   TableID = Convert.ToString(obj.TableID),
                                   IsAssigned = obj.IsAssigned,
                                   IsSubUser = obj.IsSubUser,
                                   IsActive = obj.IsActive,
                                   AssignedTo = obj.AssignedTo,
                                   FirstName = obj.FirstName,
                                   UserId = obj.UserId,
                                   LastName = obj.LastName

                               });
                            response.ResponseData = data.ToList();
                            response.Message = GenericHandler.GetResourceValue("TableAssignData", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                            return response;
                        }
                        else
                        {
                            // No matching assignment rows gives a failed response with
                            // TableAssignDetailsNotFound.
                            response.Message = GenericHandler.GetResourceValue("TableAssignDetailsNotFound", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            return response;
                        }
                    }
                    else
                    {

                        response.Message = GenericHandler.GetResourceValue("invalidUser", userLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                        return response;
                    }
                }

            }
            catch (Exception ex)

            {
                // On an exception the error is logged and a failed response is returned, using the
                // resolved language if it was set before the failure.
                response.Message = GenericHandler.GetResourceValue("TableAssignDetailsNotFound", userLanguage);
                response.Status = MessageLog.Failed.ToString();
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }
    }
}
