/*
 * Reads tables from the TableDetails set and soft-deletes them, with each method opening its own
 * MobileApp_Entities context. Table listings match a user id against the text column AssignedTo
 * and keep only active, undeleted rows that have no seating group. For owners, assignee contact
 * data is added by resolving the id first against User and then against MobileUserDetails.
 * Deletion resolves the caller through a stored procedure and works out the owning parent user. It
 * then writes a table log, flips IsDeleted and answers with messages localized in the caller's
 * language.
 */
using Microsoft.SqlServer.Server;
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// The IsOwner branch also requires the row's own UserId to match and fills Usertabledata,
        /// while the other branch leaves it unset. When no row qualifies, the freshly created empty
        /// list is returned rather than null.
        /// </summary>
        public List<TableSeatingGroupData> GetTableDetailsByUserId(int UserId, bool IsOwner)
        {
            TableGroupResponseData objReposne = new TableGroupResponseData();
            List<TableSeatingGroupData> TableSeatingGroupDatalist = new List<TableSeatingGroupData>();
            List<TableGroupResponse> lstattribute = new List<TableGroupResponse>();
            string UserData = string.Empty;
            // AssignedTo is stored as a string, so the id is compared as text; for example, 42 is
            // matched against "42".
            UserData = Convert.ToString(UserId);
            bool istableCategory = true;
            using (MobileApp_Entities entity = new MobileApp_Entities())
            {

                if (IsOwner)
                {
                    // The owner query needs both conditions: the table was created under this
                    // UserId and is assigned to the same id.
                    var TabledetailsList = entity.TableDetails.Where(x => x.UserId == UserId && x.IsActive == true && x.IsDeleted == false && x.SeatingGroupId == null && x.AssignedTo == UserData).ToList();


                    if (TabledetailsList != null && TabledetailsList.Count > 0)
                    {
                        // The query keeps only rows whose SeatingGroupId is null, and
                        // Convert.ToInt32 turns that null into 0, so every result here carries
                        // SeatingGroupId 0. Usertabledata calls UserDetails once per row, which
                        // opens another context and may run two more queries for each table.
                        TableSeatingGroupDatalist = TabledetailsList.Select(obj => new TableSeatingGroupData
                        {
                            Id = Convert.ToString(obj.Id),
                            MerchantId = obj.MerchantId,
                            CreatedBy = obj.CreatedBy,
                            LoggedInUserName = obj.CreatedBy,
                            CreatedDate = Convert.ToDateTime(obj.CreatedDate),
                            ModifiedDate = Convert.ToDateTime(obj.ModifiedDate),
                            TableNumber = Convert.ToString(obj.TableName),
                            Capacity = Convert.ToString(obj.Capacity),
                            IsSubUser = obj.IsSubUser,
                            IsAssigned = obj.IsAssigned,
                            IsActive = obj.IsActive,
                            AssignedTo = obj.AssignedTo,
                            SeatingGroupId = Convert.ToInt32(obj.SeatingGroupId),
                            UserId = obj.UserId,
                            Parent_UserId = obj.Parent_UserId,
                            Usertabledata = UserDetails(obj.AssignedTo, Convert.ToInt32(obj.Parent_UserId)),
                        }).ToList();
                    }

                }
                else
                {
                    // Any user's table assigned to this id qualifies here, whoever created it.
                    var TabledetailsList = entity.TableDetails.Where(x => x.IsActive == true && x.IsDeleted == false && x.SeatingGroupId == null && x.AssignedTo == UserData).ToList();


                    if (TabledetailsList != null && TabledetailsList.Count > 0)
                    {
                        TableSeatingGroupDatalist = TabledetailsList.Select(obj => new TableSeatingGroupData
                        {
                            Id = Convert.ToString(obj.Id),
                            MerchantId = obj.MerchantId,
                            CreatedBy = obj.CreatedBy,
                            LoggedInUserName = obj.CreatedBy,
                            CreatedDate = Convert.ToDateTime(obj.CreatedDate),
                            ModifiedDate = Convert.ToDateTime(obj.ModifiedDate),
                            TableNumber = Convert.ToString(obj.TableName),
                            Capacity = Convert.ToString(obj.Capacity),
                            IsSubUser = obj.IsSubUser,
                            IsAssigned = obj.IsAssigned,
                            IsActive = obj.IsActive,
                            AssignedTo = obj.AssignedTo,
                            SeatingGroupId = Convert.ToInt32(obj.SeatingGroupId),
                            UserId = obj.UserId,
                            Parent_UserId = obj.Parent_UserId,

                        }).ToList();
                    }
                }

            }
            return TableSeatingGroupDatalist;

        }
        /// <summary>
        /// Gets its result from the first of two sources that has active, undeleted rows for the
        /// id, mapping either source onto the same UserTableData shape.
        /// </summary>
        public List<UserTableData> UserDetails(string AssignedTo, int UserId)
        {

            List<UserTableData> UserObjDataList = new List<UserTableData>();
            User UserObj = new User();

            int UserData = 0;
            // AssignedTo must hold digits: a non-numeric string makes Convert.ToInt32 throw
            // FormatException, while null becomes 0.
            UserData = Convert.ToInt32(AssignedTo);
            bool istableCategory = true;
            using (MobileApp_Entities entity = new MobileApp_Entities())
            {
                // The User table is checked first, and the MobileUserDetails fallback below runs
                // only when this finds no active, undeleted match.
                var UserList = entity.User.Where(x => x.UserId == UserData && x.IsActive == true && x.IsDelete == false).ToList();
                if (UserList != null && UserList.Count > 0)
                {
                    UserObjDataList = UserList.Select(obj => new UserTableData
                    {
                        UserId = Convert.ToInt32(obj.UserId),
                        FirstName = obj.FirstName,
                        LastName = obj.LastName,
                        Address = obj.Address,
                        EmailId = obj.EmailId,
                        CountryCode = obj.CountryCode,
                        CreatedOn = Convert.ToDateTime(obj.CreatedOn),
                        ModifiedOn = Convert.ToDateTime(obj.ModifiedOn),

                    }).ToList();
                }
                else
                {
                    // In the fallback the id is matched as a sub-user id, so the returned UserId
                    // is the SubUserId.
                    var UserList1 = entity.MobileUserDetails.Where(x => x.SubUserId == UserData && x.IsActive == true && x.IsDeleted == false).ToList();
                    if (UserList1 != null && UserList1.Count > 0)
                    {
                        UserObjDataList = UserList1.Select(obj => new UserTableData
                        {
                            UserId = Convert.ToInt32(obj.SubUserId),
                            FirstName = obj.FirstName,
                            LastName = obj.LastName,
                            Address = obj.Address,
                            EmailId = obj.EmailId,
                            CountryCode = obj.CountryCode,
                            CreatedOn = Convert.ToDateTime(obj.CreatedOn),
                            ModifiedOn = Convert.ToDateTime(obj.ModifiedOn),

                        }).ToList();
                    }

                }
            }
            return UserObjDataList;

        }


        /// <summary>
        /// Uses the same two-step lookup as UserDetails. The difference is that the sub-user
        /// fallback also requires Parent_UserId to equal UserId, so a sub-user registered under
        /// another parent yields an empty list.
        /// </summary>
        public List<UserTableData> ReleaseUserDetails(string AssignedTo, int UserId)
        {

            List<UserTableData> UserObjDataList = new List<UserTableData>();
            User UserObj = new User();

            int UserData = 0;
            // As in UserDetails, a non-numeric AssignedTo throws here and null becomes 0.
            UserData = Convert.ToInt32(AssignedTo);
            bool istableCategory = true;
            using (MobileApp_Entities entity = new MobileApp_Entities())
            {
                var UserList = entity.User.Where(x => x.UserId == UserData && x.IsActive == true && x.IsDelete == false).ToList();
                if (UserList != null && UserList.Count > 0)
                {
                    UserObjDataList = UserList.Select(obj => new UserTableData
                    {
                        UserId = Convert.ToInt32(obj.UserId),
                        FirstName = obj.FirstName,
                        LastName = obj.LastName,
                        Address = obj.Address,
                        EmailId = obj.EmailId,
                        CountryCode = obj.CountryCode,
                        CreatedOn = Convert.ToDateTime(obj.CreatedOn),
                        ModifiedOn = Convert.ToDateTime(obj.ModifiedOn),
                    }).ToList();
                }
                else
                {
                    var UserList1 = entity.MobileUserDetails.Where(x => x.SubUserId == UserData && x.Parent_UserId == UserId && x.IsActive == true && x.IsDeleted == false).ToList();
                    if (UserList1 != null && UserList1.Count > 0)
                    {
                        UserObjDataList = UserList1.Select(obj => new UserTableData
                        {
                            UserId = Convert.ToInt32(obj.SubUserId),
                            FirstName = obj.FirstName,
                            LastName = obj.LastName,
                            Address = obj.Address,
                            EmailId = obj.EmailId,
                            CountryCode = obj.CountryCode,
                            CreatedOn = Convert.ToDateTime(obj.CreatedOn),
                            ModifiedOn = Convert.ToDateTime(obj.ModifiedOn),
                        }).ToList();
                    }
                }
            }
            return UserObjDataList;
        }

        /// <summary>
        /// The table is never removed, only marked deleted. This happens only if it is active and
        /// its Parent_UserId equals the parent account resolved from the caller's login.
        /// </summary>
        public TableDetailsResponse DeleteTable(int TableID, string LoggedInUserName, int ParentUserId)
        {
            TableLogsDetails objTableLogsDetails1 = new TableLogsDetails();
            TableDetailsResponse objReposne = new TableDetailsResponse();
            TableDetails objTableDetails = new TableDetails();
            string languageCode = string.Empty;
            Int32? UserParentuserId = 0;
            int Parentuserid = 0;
            string employeeFirstName = string.Empty;
            TableLogRequest objTableLogRequest = new TableLogRequest();

            using (MobileApp_Entities entity = new MobileApp_Entities())
            {

                try
                {


                    // The stored procedure maps the login name and parent id to the caller's
                    // account, and only its first row is used. If it returns no row, the whole
                    // block is skipped and the method reaches the final return.
                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = entity.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();


                    if (!object.Equals(objUserDetails, null))
                    {
                        if (objUserDetails.UserId > 0)
                        {
                            // The first name is only looked up for positive ids and becomes the
                            // EmployeeName recorded in the table log.
                            employeeFirstName = getEmployeeFirstNameById(entity, (int)objUserDetails.UserId, objUserDetails.IsSubUser.GetValueOrDefault());

                        }


                        // This language code selects the text of every response message built
                        // below.
                        languageCode = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));

                        // A sub-user acts on behalf of its parent account, while an owner is its
                        // own parent.
                        if (objUserDetails.IsSubUser == true)
                        {
                            UserParentuserId = objUserDetails.Parent_UserId;
                        }
                        else
                        {
                            UserParentuserId = objUserDetails.UserId;

                        }



                        // For an id found in User, the parent computed above is used. Otherwise
                        // the parent is read from the MobileUserDetails row of this sub-user. If
                        // that row is missing, reading Parent_UserId throws and the catch block
                        // answers DataNotSaved.
                        if (entity.User.Any(x => x.UserId == objUserDetails.UserId))
                        {
                            Parentuserid = Convert.ToInt32(UserParentuserId);
                        }
                        else
                        {
                            MobileUserDetails mobiledetails = entity.MobileUserDetails.Where(x => x.SubUserId == objUserDetails.UserId).FirstOrDefault();
                            Parentuserid = Convert.ToInt32(mobiledetails.Parent_UserId);
                        }

                        // The log is written for any existing, undeleted table before the
                        // ownership and IsActive checks below. A log entry can therefore be
                        // written for a call that then answers TableNotDeleted.
                        TableDetails tableDetails = entity.TableDetails.Where(x => x.Id == TableID && x.IsDeleted == false).FirstOrDefault();
                        if (tableDetails != null)
                        {
                            objTableLogRequest.APIName = "DeleteTable";
                            objTableLogRequest.EmployeeName = employeeFirstName;
                            objTableLogRequest.TableId = TableID;
                            objTableLogRequest.TableName = tableDetails.TableName;
                            objTableLogRequest.ActionId = MobileAppStaticValue.TableRemoved;
                            objTableLogRequest.TableLogId = 0;
                            TableLogs.SetLog(objTableLogRequest);

                        }


                        // A table that is inactive, already deleted or owned by a different parent
                        // is not found, and the caller gets TableNotDeleted.
                        objTableDetails = entity.TableDetails.Where(x => x.Id == TableID && x.Parent_UserId == Parentuserid && x.IsActive == true && x.IsDeleted == false).FirstOrDefault();
                        if (objTableDetails != null)
                        {

                            // Only the IsDeleted flag changes, and SaveChanges persists it before
                            // the success response is built.
                            objTableDetails.IsDeleted = true;
                            entity.SaveChanges();

                            objReposne.Message = GenericHandler.GetResourceValue("TableDeletedSuccessfully", languageCode);
                            objReposne.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            objReposne.StatusCode = MobileAppStaticValue.statusCodeSuccess;

                            return objReposne;
                        }
                        else
                        {
                            // Returns the failure status code with localized TableNotDeleted text,
                            // leaving the database unchanged by this method.
                            objReposne.Message = GenericHandler.GetResourceValue("TableNotDeleted", languageCode);
                            objReposne.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                            objReposne.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objReposne;
                        }





                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and reported as DataNotSaved, including one thrown
                    // by the lookups, the log write or SaveChanges. The message uses whatever
                    // language code had been resolved before the failure.
                    ErrorLogging.LogError(ex);
                    objReposne.Message = GenericHandler.GetResourceValue("DataNotSaved", languageCode);
                    objReposne.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                    objReposne.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    return objReposne;
                }

            }
            // Reached only when the stored procedure returned no row, so the response goes back
            // without Message, Status or StatusCode being set by this method.
            return objReposne;
        }
    }
}
