/*
 * Creates, renames and lists seating groups and adds tables to a group, reading and writing
 * through a MobileApp_Entities context that each method opens for itself. Each write or list
 * method first resolves the caller with usp_MultipleMobileMerchantIdByEmailId, takes the user's
 * language from GetUserLanguage, and works out which user id owns the rows. Every outcome goes
 * back as a status, a message localised through GenericHandler.GetResourceValue and a status code
 * from MobileAppStaticValue. Adding a table also creates its guest rows and writes table log
 * entries through TableLogs.SetLog. The listing path calls GetTableSeatingGroupDetails once per
 * group, so each group opens a second context inside the first.
 */
using BerTlv;
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using log4net;
using System.Linq;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
               

        /// <summary>
        /// Adds a seating group when the request Id is 0 and otherwise edits the group with that
        /// Id. A duplicate name, an add or an update each return early with their own message. Any
        /// exception is logged and reported as DataNotSaved. The final return is reached only when
        /// an edit finds no matching row, and then the response carries no status or message.
        /// </summary>
        public AddUpdateSeatingGroupResponse AddUpdateSeatingGroup(TableGroupRequest objtableDetailsRequest)
        {
            AddUpdateSeatingGroupResponse response = new AddUpdateSeatingGroupResponse();
            AddUpdateSeatingGroupResponseData ResponseData = new AddUpdateSeatingGroupResponseData();
            SeatingGroup obj = new SeatingGroup();
            string language = string.Empty;
            // Owner key for the group rows. It stays 0 when the account lookup finds nothing.
            int? userId = 0;
            using (var context = new MobileApp_Entities())
            {
                try
                {
                    // The first matching account row drives the language, the owner id, the
                    // merchant id and the parent id for the rest of the method.
                    var objEmail = context.usp_MultipleMobileMerchantIdByEmailId(objtableDetailsRequest.LoggedInUserName, objtableDetailsRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objEmail, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(objEmail.UserId), Convert.ToBoolean(objEmail.IsSubUser));
                        // Both branches take objEmail.UserId, so here the group is keyed by the
                        // caller's own id whether or not the account is a sub-user. The table
                        // method below keys by the parent instead.
                        if (objEmail.IsSubUser == true)
                        {
                            userId = objEmail.UserId;
                        }
                        else
                        {
                            userId = objEmail.UserId;
                        }
                    }
                    // An Id of 0 means create, and any other value means edit an existing group.
                    if (objtableDetailsRequest.Id == 0)
                    {
                        if (objtableDetailsRequest.SeatingName != null && !string.IsNullOrEmpty(objtableDetailsRequest.SeatingName))
                        {
                            // The name is looked up trimmed among the caller's active, undeleted
                            // groups. A match stops the add with SeatingGroupAlreadyExists.
                            if (context.SeatingGroup.Where(x => x.SeatingName == objtableDetailsRequest.SeatingName.Trim() && x.IsActive == true && x.UserId == userId && x.IsDelete == false).Any())
                            {
                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                response.Message = GenericHandler.GetResourceValue("SeatingGroupAlreadyExists", language);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                        }
                        // When no account row was found, objEmail is null. Reading its MerchantId
                        // then throws, and the catch below turns that into a DataNotSaved failure.
                        obj.CreatedBy = objtableDetailsRequest.LoggedInUserName;
                        // The name is stored as sent, not trimmed, while the duplicate check above
                        // compared the trimmed form.
                        obj.SeatingName = objtableDetailsRequest.SeatingName;
                        // Only trailing commas are stripped, so "1,2,3," is stored as "1,2,3". A
                        // null or whitespace-only list is stored as an empty string.
                        obj.TableNumber = String.IsNullOrWhiteSpace(objtableDetailsRequest.TableNumber) ? string.Empty : objtableDetailsRequest.TableNumber.TrimEnd(',');
                        obj.MerchantId = objEmail.MerchantId;
                        obj.CreatedDate = DateTime.UtcNow;
                        obj.ModifiedDate = DateTime.UtcNow;
                        obj.ModifiedDate = DateTime.UtcNow;
                        obj.IsActive = true;
                        obj.UserId = Convert.ToInt32(userId);
                        // A top-level account has no positive parent id, so it becomes its own
                        // parent. For example, a Parent_UserId of 0 with a UserId of 12 stores 12.
                        if (objEmail.Parent_UserId > 0)
                            obj.Parent_UserId = Convert.ToInt32(objEmail.Parent_UserId);
                        else
                            obj.Parent_UserId = Convert.ToInt32(objEmail.UserId);
                        obj.IsSubUser = Convert.ToBoolean(objEmail.IsSubUser);

                        context.SeatingGroup.Add(obj);
                        // The group must be saved before Id is read below, because Entity
                        // Framework fills in the generated key during SaveChanges.
                        context.SaveChanges();
                        ResponseData.Id = Convert.ToString(obj.Id);
                        ResponseData.CreatedBy = objtableDetailsRequest.LoggedInUserName;
                        ResponseData.SeatingName = objtableDetailsRequest.SeatingName;
                        ResponseData.TableNumber = String.IsNullOrWhiteSpace(objtableDetailsRequest.TableNumber) ? string.Empty : objtableDetailsRequest.TableNumber.TrimEnd(',');

                        ResponseData.MerchantId = objEmail.MerchantId;
                        // These timestamps are taken again here rather than copied from the saved
                        // row, so they can differ slightly from what was stored.
                        ResponseData.CreatedDate = DateTime.UtcNow;
                        ResponseData.ModifiedDate = DateTime.UtcNow;
                        ResponseData.IsActive = true;
                        ResponseData.UserId = Convert.ToInt32(userId);
                        // This uses the account's raw Parent_UserId, without the fallback applied
                        // to the stored row. For a top-level account the response can therefore
                        // show a different parent than the database holds.
                        ResponseData.Parent_UserId = Convert.ToInt32(objEmail.Parent_UserId);
                        ResponseData.IsSubUser = Convert.ToBoolean(objEmail.IsSubUser);
                        response.ResponseData = ResponseData;
                        response.Message = GenericHandler.GetResourceValue("SeatingGroupAddeded", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        response.Status = GenericHandler.GetResourceValue("Success", language);
                        return response;
                    }
                    else
                    {
                        // An edit only finds the group if it belongs to userId and is still
                        // active. If nothing matches, the method falls through to the final return
                        // with an empty response.
                        obj = context.SeatingGroup.Where(x => x.UserId == userId && x.IsActive == true && x.Id == objtableDetailsRequest.Id).FirstOrDefault();
                        if (obj != null)
                        {
                            if (objtableDetailsRequest.SeatingName != null && !string.IsNullOrEmpty(objtableDetailsRequest.SeatingName))
                            {
                                // This check does not exclude the group being edited. Sending the
                                // group's current name again therefore also returns
                                // SeatingGroupAlreadyExists.
                                if (context.SeatingGroup.Where(x => x.SeatingName == objtableDetailsRequest.SeatingName.Trim() && x.IsActive == true && x.UserId == userId && x.IsDelete == false).Any())
                                {
                                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                                    response.Message = GenericHandler.GetResourceValue("SeatingGroupAlreadyExists", language);
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return response;
                                }
                            }
                            // An edit changes only the table list, the name, the merchant and the
                            // modified time. The creator, owner and parent ids keep their stored
                            // values.
                            obj.TableNumber = String.IsNullOrWhiteSpace(objtableDetailsRequest.TableNumber) ? string.Empty : objtableDetailsRequest.TableNumber.TrimEnd(',');
                            obj.ModifiedDate = DateTime.UtcNow;
                            obj.SeatingName = objtableDetailsRequest.SeatingName;
                            obj.MerchantId = objEmail.MerchantId;
                            context.SaveChanges();

                            // The response is built from the request rather than re-read from the
                            // row. CreatedBy therefore shows the current caller, and CreatedDate
                            // shows the current time.
                            ResponseData.Id = Convert.ToString(obj.Id);
                            ResponseData.CreatedBy = objtableDetailsRequest.LoggedInUserName;
                            ResponseData.SeatingName = objtableDetailsRequest.SeatingName;
                            ResponseData.TableNumber = String.IsNullOrWhiteSpace(objtableDetailsRequest.TableNumber) ? string.Empty : objtableDetailsRequest.TableNumber.TrimEnd(',');

                            ResponseData.MerchantId = objEmail.MerchantId;
                            ResponseData.CreatedDate = DateTime.UtcNow;
                            ResponseData.ModifiedDate = DateTime.UtcNow;
                            ResponseData.IsActive = true;
                            ResponseData.UserId = Convert.ToInt32(userId);
                            ResponseData.Parent_UserId = Convert.ToInt32(objEmail.Parent_UserId);
                            ResponseData.IsSubUser = Convert.ToBoolean(objEmail.IsSubUser);
                            response.ResponseData = ResponseData;
                            response.Message = GenericHandler.GetResourceValue("SeatingGroupUpdated", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Status = GenericHandler.GetResourceValue("Success", language);
                            return response;
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Errors from the lookup, the null account or SaveChanges all end here with
                    // the same DataNotSaved message.
                    ErrorLogging.LogError(ex);
                    response.Message = GenericHandler.GetResourceValue("DataNotSaved", language);
                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    return response;
                }

            }
            // Reached only after an edit that found no matching group.
            return response;


        }


        /// <summary>
        /// Creates a table inside a seating group, creates its guest rows and writes its created
        /// and assigned log entries. The table name must not already be used by an active table in
        /// that group, whichever user owns it. Both kinds of clash return
        /// SeatingGroupIdAlreadyExits. A missing group id returns SeatingGroupNotAssigntoTable.
        /// Exceptions are logged and reported as DataNotSaved.
        /// </summary>
        public AddSeatingGroupAssignTableResponse AddSeatingGroupAssignTableDetail(AddSeatingGroupAssignTableRequest addSeatingGroupAssignTableRequest)
        {
            AddSeatingGroupAssignTableResponse response = new AddSeatingGroupAssignTableResponse();
            TableDetails obj = new TableDetails();
            GuestDetails guestObj = new GuestDetails();
            TableLogRequest tablelog = new TableLogRequest();
            string language = string.Empty;
            int? userId = 0;
            string GetEmployeeName = string.Empty;
            string SeatingGroupId = string.Empty;

            // Convert.ToString gives an empty string only for a null value. An empty result sends
            // the request to the SeatingGroupNotAssigntoTable branch.
            SeatingGroupId = Convert.ToString(addSeatingGroupAssignTableRequest.SeatingGroupId);
            using (var context = new MobileApp_Entities())
            {
                try
                {
                    var objEmail = context.usp_MultipleMobileMerchantIdByEmailId(addSeatingGroupAssignTableRequest.LoggedInUserName, addSeatingGroupAssignTableRequest.ParentUserId).FirstOrDefault();

                    if (!object.Equals(objEmail, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(objEmail.UserId), Convert.ToBoolean(objEmail.IsSubUser));
                        // A sub-user's tables are recorded under the parent account. Any other
                        // account uses its own id, and that value becomes the table's
                        // Parent_UserId.
                        if (objEmail.IsSubUser == true)
                        {
                            userId = objEmail.Parent_UserId;
                        }
                        else
                        {
                            userId = objEmail.UserId;
                        }
                    }
                    // If the account lookup returned null, this throws and the catch reports
                    // DataNotSaved.
                    if (objEmail.UserId > 0)
                    {
                        ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                        // GetEmployeeName stays empty when the account has no positive UserId. It
                        // is used below both as the log's employee name and in the Contains
                        // filter.
                        GetEmployeeName = getEmployeeFirstNameById(context, objEmail.UserId.GetValueOrDefault(), objEmail.IsSubUser.GetValueOrDefault());
                        ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                    }
                    if (!string.IsNullOrEmpty(SeatingGroupId))
                    {
                        // This looks for the name among the requesting user's active tables in the
                        // group. A hit goes to the else branch at the end, which returns
                        // SeatingGroupIdAlreadyExits.
                        var tablename = context.TableDetails.Where(x => x.TableName == addSeatingGroupAssignTableRequest.TableName && x.UserId == addSeatingGroupAssignTableRequest.UserId && x.IsActive == true && x.IsDeleted == false && x.SeatingGroupId == addSeatingGroupAssignTableRequest.SeatingGroupId).FirstOrDefault();

                        if (tablename == null)
                        {
                            // This repeats the search without the user filter, so a table of the
                            // same name owned by another user in the group also blocks the insert.
                            var tablenameInSeatingGroup = context.TableDetails.Where(x => x.TableName == addSeatingGroupAssignTableRequest.TableName && x.IsActive == true && x.IsDeleted == false && x.SeatingGroupId == addSeatingGroupAssignTableRequest.SeatingGroupId).FirstOrDefault();
                            if (tablenameInSeatingGroup != null)
                            {
                                response.Message = GenericHandler.GetResourceValue("SeatingGroupIdAlreadyExits", language);
                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                            else
                            {
                                obj.CreatedBy = addSeatingGroupAssignTableRequest.LoggedInUserName;
                                obj.TableName = Convert.ToString(addSeatingGroupAssignTableRequest.TableName);
                                obj.Capacity = addSeatingGroupAssignTableRequest.Capacity;
                                // Update_Capacity starts equal to Capacity. The listing method
                                // reports Update_Capacity as the table's capacity.
                                obj.Update_Capacity = addSeatingGroupAssignTableRequest.Capacity;

                                obj.CreatedDate = DateTime.UtcNow;
                                obj.ModifiedDate = DateTime.UtcNow;
                                obj.IsActive = true;
                                // UserId comes from the request, while Parent_UserId comes from
                                // the resolved account. They can therefore refer to different
                                // users.
                                obj.UserId = addSeatingGroupAssignTableRequest.UserId;
                                obj.Parent_UserId = Convert.ToInt32(userId);
                                obj.IsSubUser = Convert.ToBoolean(objEmail.IsSubUser);
                                obj.MerchantId = objEmail.MerchantId;
                                obj.IsAssigned = true;
                                obj.AssignedTo = addSeatingGroupAssignTableRequest.AssignedTo;
                                obj.SeatingGroupId = Convert.ToInt32(addSeatingGroupAssignTableRequest.SeatingGroupId);
                                context.TableDetails.Add(obj);
                                // The table is saved first so that obj.Id holds the generated key
                                // before the guest rows point at it through TableId.
                                context.SaveChanges();
                                // The loop runs Capacity + 1 times. Index 0 is the whole-table
                                // entry and 1 to Capacity are numbered guests, so a capacity of 4
                                // gives "Whole Table" and then "Guest 1" to "Guest 4".
                                for (int i = 0; i <= addSeatingGroupAssignTableRequest.Capacity; i++)
                                {
                                    if (i == 0)
                                    {
                                        guestObj.GuestName = "Whole Table";
                                        guestObj.IsWholeTable = true;
                                    }
                                    else
                                    {
                                        guestObj.GuestName = "Guest " + i;
                                        guestObj.IsWholeTable = false;
                                    }
                                    guestObj.CreatedDate = DateTime.UtcNow;
                                    guestObj.ModifiedDate = DateTime.UtcNow;
                                    // Guest audit fields hold the resolved owner id, not the
                                    // request's UserId.
                                    guestObj.ModifiedBy = userId;
                                    guestObj.CreatedBy = userId;
                                    guestObj.IsActive = true;
                                    guestObj.IsDeleted = false;
                                    guestObj.InvoiceId = 0;
                                    guestObj.TableId = obj.Id;
                                    guestObj.IsRelease = false;
                                    guestObj.IsFlag = false;
                                    context.GuestDetails.Add(guestObj);
                                    // SaveChanges runs after each Add, so every iteration is
                                    // written before the next one changes the same guestObj
                                    // instance.
                                    context.SaveChanges();
                                    // The guest is serialised to JSON only so that it can go to
                                    // the info log.
                                    var json = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(guestObj);
                                    MobileApp.Utility.ErrorLogging.LogInfo("Invoice Details Response : " + json);
                                }
                                // The new table is looked up again by name and group, with no user
                                // or active filter, to get the id for the log entries.
                                var SeatingGroupTableId = context.TableDetails.Where(x => x.TableName == addSeatingGroupAssignTableRequest.TableName && x.IsDeleted == false && x.SeatingGroupId == addSeatingGroupAssignTableRequest.SeatingGroupId).FirstOrDefault();
                                var json1 = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(SeatingGroupTableId);
                                MobileApp.Utility.ErrorLogging.LogInfo("Invoice Details Response : " + json1);
                                ErrorLogging.LogInfo("Log Generate add update table");
                                // The TableCreated entry is written only when that lookup finds
                                // the table.
                                if (SeatingGroupTableId != null)
                                {
                                    tablelog.APIName = "AddSeatingGroupAssignTableDetail";
                                    tablelog.EmployeeName = GetEmployeeName;
                                    tablelog.TableId = SeatingGroupTableId.Id;
                                    tablelog.TableName = addSeatingGroupAssignTableRequest.TableName;
                                    tablelog.ActionId = MobileAppStaticValue.TableCreated;
                                    tablelog.TableLogId = 0;
                                    TableLogs.SetLog(tablelog);
                                }
                                // The assigned entry is skipped if the table already has an
                                // unreleased "Assigned" log for this employee. With an empty
                                // employee name, Contains matches any non-null name, so any such
                                // log counts.
                                var CountData = context.TableLogsDetails.Where(x => x.Tableid == SeatingGroupTableId.Id && x.Action.Contains("Assigned") && x.Employee.Contains(GetEmployeeName) && x.IsRelease == false).Count();
                                if (CountData == 0)
                                {
                                    tablelog.APIName = "AddSeatingGroupAssignTableDetail";
                                    tablelog.EmployeeName = GetEmployeeName;
                                    tablelog.TableId = SeatingGroupTableId.Id;
                                    tablelog.TableName = addSeatingGroupAssignTableRequest.TableName;
                                    tablelog.ActionId = MobileAppStaticValue.TableAssigned;
                                    tablelog.TableLogId = 0;
                                    TableLogs.SetLog(tablelog);
                                }
                            }
                            // The success message is returned only after the table, its guests and
                            // its log entries have all been written.
                            response.Message = GenericHandler.GetResourceValue("SeatingGroupAssigntoTable", language);
                            response.Status = GenericHandler.GetResourceValue("Success", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            return response;
                        }
                        else
                        {
                            // The name is already used by this user's active table in the group.
                            response.Message = GenericHandler.GetResourceValue("SeatingGroupIdAlreadyExits", language);
                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("SeatingGroupNotAssigntoTable", language);
                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }

                }
                catch (Exception ex)
                {
                    ErrorLogging.LogError(ex);
                    response.Message = GenericHandler.GetResourceValue("DataNotSaved", language);
                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    return response;
                }
            }
        }


                
        /// <summary>
        /// Lists the caller's active, undeleted seating groups, and each group's tables, under the
        /// owning account. Sub-users resolve to their parent id. Rows are also limited to groups
        /// whose CreatedBy equals LoggedInUserName. An unknown user returns invalidUser, no groups
        /// returns SeatingGroupDetailsNotFound, and an exception is logged with the same not-found
        /// message.
        /// </summary>
        public TableGroupResponseData GetSeatingGroupDetails(string LoggedInUserName, int LoggedInUserId, int ParentUserId, bool IsGroupDetail)
        {
            TableGroupResponseData ResponseData = new TableGroupResponseData();
            List<SeatingGroup> objSeatingGroupDetails = new List<SeatingGroup>();
            string language = string.Empty;
            int userId = 0;
            try
            {
                using (var context = new MobileApp_Entities())
                {
                    var objEmail = context.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objEmail, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(objEmail.UserId), Convert.ToBoolean(objEmail.IsSubUser));
                        if (objEmail.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(objEmail.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(objEmail.UserId);
                        }
                        // Both filters apply together. A sub-user sees only the groups that it
                        // created itself under the parent account.
                        objSeatingGroupDetails = context.SeatingGroup.Where(x => x.Parent_UserId == userId && x.CreatedBy == LoggedInUserName && x.IsActive == true && x.IsDelete == false).ToList();
                        if (objSeatingGroupDetails != null && objSeatingGroupDetails.Count > 0)
                        {
                            // GetTableSeatingGroupDetails runs once per group while the list is
                            // built. Each call opens its own context while this one is still open.
                            IEnumerable<TableGroupResponse> query = objSeatingGroupDetails.Select(obj => new TableGroupResponse
                            {
                                Id = Convert.ToString(obj.Id),
                                CreatedDate = Convert.ToString(obj.CreatedDate),
                                TableNumber = obj.TableNumber,
                                IsActive = Convert.ToBoolean(obj.IsActive),
                                IsDeleted = Convert.ToBoolean(obj.IsDelete),
                                SeatingName = obj.SeatingName,
                                TableSeatingGroupData = GetTableSeatingGroupDetails(obj.Id, userId, LoggedInUserId, IsGroupDetail)
                            }).ToList();
                            ResponseData.ResponseData = query.ToList();
                            ResponseData.Message = GenericHandler.GetResourceValue("SeatingGroupdata", language);
                            ResponseData.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            ResponseData.Status = GenericHandler.GetResourceValue("Success", language);
                            return ResponseData;
                        }
                        else
                        {
                            ResponseData.Message = GenericHandler.GetResourceValue("SeatingGroupDetailsNotFound", language);
                            ResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            ResponseData.Status = GenericHandler.GetResourceValue("Failed", language);
                            return ResponseData;
                        }
                    }
                    else
                    {
                        ResponseData.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        ResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        ResponseData.Status = GenericHandler.GetResourceValue("Failed", language);
                        return ResponseData;
                    }

                }


            }
            catch (Exception ex)
            {
                ResponseData.Message = GenericHandler.GetResourceValue("SeatingGroupDetailsNotFound", language); ;
                // On an exception the Status comes from the MessageLog enum name rather than from
                // the resource lookup used everywhere else in this method.
                ResponseData.Status = MessageLog.Failed.ToString();
                ResponseData.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Reached only after the catch, since every path inside the try returns.
            return ResponseData;

        }

        /// <summary>
        /// Returns a group's active, undeleted tables as response objects, or an empty list when
        /// there are none. With IsGroupDetail true every such table in the group is returned.
        /// Otherwise the list holds only the tables whose AssignedTo text equals LoggedInUserId.
        /// Each table's user data comes from UserDetails using the table's AssignedTo and
        /// Parent_UserId.
        /// </summary>
        public List<TableSeatingGroupData> GetTableSeatingGroupDetails(int SeatingGroupId, int UserId, int LoggedInUserId, bool IsGroupDetail)
        {
            List<TableSeatingGroupData> objTableSeatingGroupDetails = new List<TableSeatingGroupData>();
            string UserIdData = string.Empty;
            // AssignedTo is stored as text, so the numeric id is converted to match it. For
            // example, 57 becomes "57" and only tables assigned exactly "57" are kept.
            UserIdData = Convert.ToString(LoggedInUserId);


            using (var context = new MobileApp_Entities())
            {
                if (IsGroupDetail == true)
                {
                    var objtableDetails = context.TableDetails.Where(x => x.SeatingGroupId == SeatingGroupId && x.IsActive == true && x.IsDeleted == false).ToList();
                    if (objtableDetails != null && objtableDetails.Count > 0)
                    {
                        // Capacity is taken from Update_Capacity rather than Capacity.
                        // LoggedInUserName repeats the table's CreatedBy rather than the current
                        // caller.
                        IEnumerable<TableSeatingGroupData> query = objtableDetails.Select(obj => new TableSeatingGroupData
                        {
                            Id = Convert.ToString(obj.Id),
                            MerchantId = obj.MerchantId,
                            CreatedBy = obj.CreatedBy,
                            LoggedInUserName = obj.CreatedBy,
                            CreatedDate = Convert.ToDateTime(obj.CreatedDate),
                            ModifiedDate = Convert.ToDateTime(obj.ModifiedDate),
                            TableNumber = Convert.ToString(obj.TableName),
                            Capacity = Convert.ToString(obj.Update_Capacity),
                            IsSubUser = obj.IsSubUser,
                            IsAssigned = obj.IsAssigned,
                            IsActive = obj.IsActive,
                            AssignedTo = obj.AssignedTo,
                            SeatingGroupId = Convert.ToInt32(obj.SeatingGroupId),
                            UserId = obj.UserId,
                            Parent_UserId = obj.Parent_UserId,
                            Usertabledata = UserDetails(obj.AssignedTo, obj.Parent_UserId)
                        }).ToList();
                        objTableSeatingGroupDetails = query.ToList();
                    }
                }
                else
                {
                    // Same projection as the group-detail branch, narrowed to the tables assigned
                    // to the calling user.
                    var objtableDetails = context.TableDetails.Where(x => x.SeatingGroupId == SeatingGroupId && x.IsActive == true && x.IsDeleted == false && x.AssignedTo == UserIdData).ToList();
                    if (objtableDetails != null && objtableDetails.Count > 0)
                    {
                        IEnumerable<TableSeatingGroupData> query = objtableDetails.Select(obj => new TableSeatingGroupData
                        {
                            Id = Convert.ToString(obj.Id),
                            MerchantId = obj.MerchantId,
                            CreatedBy = obj.CreatedBy,
                            LoggedInUserName = obj.CreatedBy,
                            CreatedDate = Convert.ToDateTime(obj.CreatedDate),
                            ModifiedDate = Convert.ToDateTime(obj.ModifiedDate),
                            TableNumber = Convert.ToString(obj.TableName),
                            Capacity = Convert.ToString(obj.Update_Capacity),
                            IsSubUser = obj.IsSubUser,
                            IsAssigned = obj.IsAssigned,
                            IsActive = obj.IsActive,
                            AssignedTo = obj.AssignedTo,
                            SeatingGroupId = Convert.ToInt32(obj.SeatingGroupId),
                            UserId = obj.UserId,
                            Parent_UserId = obj.Parent_UserId,
                            Usertabledata = UserDetails(obj.AssignedTo, obj.Parent_UserId)
                        }).ToList();
                        objTableSeatingGroupDetails = query.ToList();
                    }
                }
            }
            // Callers always get a list, empty when no table matched.
            return objTableSeatingGroupDetails;
        }


    }
}
