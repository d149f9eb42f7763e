/*
 * Assigns a request's tables to an employee, or releases them, and returns a status response with
 * localized messages. It first resolves the caller's language, then the assignee's first name from
 * either the sub-user or the user records. It then updates each table row in turn, saving after
 * each one. When at least one table is assigned and no open "Assigned" log matches that employee,
 * it writes one log entry per request. Any exception is logged and turned into a failed response.
 */
using System;
using System.Data;
using System.Linq;
using MobileApp.Model;
using MobileApp.Utility;
using ClosedXML.Excel;
using TableModel = MobileApp.Model.TableModel;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region AddUpdateAssignTable

        /// <summary>
        /// Returns success whenever the table list is non-empty, even if no listed table exists.
        /// Returns failure for an empty list, and failure through the catch block for any
        /// exception.
        /// </summary>
        public AssignTableResponse AddUpdateAssignTable(AssignTableRequest objassignTableRequest)
        {
            TableDetailsResponse tabledetailsresponse = new TableDetailsResponse();
            GetUpdateAssignResponseData getupdateassignresponsedata = new GetUpdateAssignResponseData();
            TableDetailsResponseData tabledetailsresponsedata = new TableDetailsResponseData();
            TableDetailsRequest tabledetailsrequest = new TableDetailsRequest();
            AssignTableResponse objassigntableresponse = new AssignTableResponse();
            AssignTable objassigntable = new AssignTable();
            TableDetails tabledetail = new TableDetails();
            TableLogsDetails objtablelogdetail = new TableLogsDetails();
            TableModel.TableLogRequest objresuest = new TableModel.TableLogRequest();
            #region Declaration
            string Language = string.Empty;
            int? mobilemerchantid = 0;
            string merchantnumber = string.Empty;
            bool isParent = false;
            string dateTime = string.Empty;
            string GetEmployeeName = string.Empty;
            string Url = string.Empty;
            int tid = 0;
            int assigntoid = 0;
            int ActionId = 0;
            #endregion

            using (var context = new MobileApp_Entities())
            {
                try
                {
                    // tid ends up holding the last entry's TableID; the log lookup below uses it
                    // for every entry. With a null list this loop throws, so the request ends in
                    // the catch block's DataNotSaved response.
                    foreach (var data in objassignTableRequest.TableDetails)
                    {
                        tid = data.TableID;
                    }
                    // If no user matches, Language stays empty and the resource messages below are
                    // looked up with that value.
                    var userdata = context.usp_MultipleMobileMerchantIdByEmailId(objassignTableRequest.LoggedInUserName, objassignTableRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userdata, null))
                    {
                        Language = GetUserLanguage(Convert.ToInt32(userdata.UserId), Convert.ToBoolean(userdata.IsSubUser));
                        if (userdata.IsSubUser == true)
                        {
                            mobilemerchantid = userdata.Parent_UserId;
                        }
                        else
                        {
                            mobilemerchantid = userdata.UserId;
                        }

                    }
                    // The assignee's first name comes from MobileUserDetails when the id matches a
                    // SubUserId, otherwise from User. It stays empty if neither table has the id.
                    int objUserid = Convert.ToInt32(objassignTableRequest.AssignedTo);
                    var SubUserID = context.MobileUserDetails.Any(x => x.SubUserId == objUserid);
                    if (SubUserID)
                    {
                        var GetSubUserName = context.MobileUserDetails.Where(x => x.SubUserId == objUserid).FirstOrDefault();
                        if (GetSubUserName != null)
                        {
                            GetEmployeeName = GetSubUserName.FirstName;
                        }
                    }
                    else
                    {
                        var GetUserName = context.User.Where(x => x.UserId == objUserid).FirstOrDefault();
                        if (GetUserName != null)
                        {
                            GetEmployeeName = GetUserName.FirstName;
                        }
                    }
                    if (objassignTableRequest.TableDetails != null)
                    {
                        // isParent takes the IsAssigned flag of the first entry only, or false for
                        // an empty list.
                        isParent = objassignTableRequest.TableDetails.Select(x => x.IsAssigned).FirstOrDefault();
                    }
                    int count = 0;
                    // This branch handles the whole list; the failure response after it is reached
                    // only for an empty list.
                    if (objassignTableRequest.TableDetails != null && objassignTableRequest.TableDetails.Count > 0)
                    {
                        foreach (var objassigntabledata in objassignTableRequest.TableDetails)
                        {
                            // Deleted tables and unknown ids are skipped without error.
                            tabledetail = context.TableDetails.Where(x => x.Id == objassigntabledata.TableID && x.IsDeleted == false).FirstOrDefault();
                            if (tabledetail != null)
                            {
                                tabledetail.IsAssigned = objassigntabledata.IsAssigned;
                                // Assigning sets AssignedTo, IsSubUser and IsAlreadyClaimedOnce;
                                // releasing only clears AssignedTo and leaves the other two flags
                                // as they were.
                                if (objassigntabledata.IsAssigned == true)
                                {
                                    tabledetail.AssignedTo = objassignTableRequest.AssignedTo;
                                    assigntoid = Convert.ToInt32(tabledetail.AssignedTo);
                                    // The assignee counts as a sub-user exactly when its id is not
                                    // found in the User table.
                                    var getsubmerchant = context.User.Any(x => x.UserId == assigntoid);
                                    if(getsubmerchant)
                                    {
                                        tabledetail.IsSubUser = false;
                                    }
                                    else
                                    {
                                        tabledetail.IsSubUser = true;
                                    }
                                    objassigntable.IsAssigned = isParent;
                                    tabledetail.IsAlreadyClaimedOnce = true;
                                    objassigntable.AssignedTo = objassignTableRequest.AssignedTo;
                                    objassigntable.ModifiedDate = DateTime.UtcNow;
                                    // The log uses the last entry's table (tid), not the current
                                    // one. For entries [5, 7], tid is 7, so the entry for table 5
                                    // also looks up and logs table 7.
                                    var Gettablename = context.TableDetails.Where(x => x.Id == tid && x.IsDeleted == false).FirstOrDefault();
                                    if(Gettablename != null)
                                    {
                                        var String = context.TableLogsDetails.Where(x => x.Tableid == tid && x.IsRelease == false);
                                        // An unreleased log for this table whose action contains
                                        // "Assigned" and whose employee contains the assignee's
                                        // name suppresses a new log, which keeps repeated
                                        // assignments from adding duplicate entries.
                                        var getid = context.TableLogsDetails.Where(x => x.Tableid == tid && x.Action.Contains("Assigned") && x.Employee.Contains(GetEmployeeName) && x.IsRelease == false).Count();
                                        if (getid == 0)
                                        {
                                            // count limits logging to one SetLog call per request,
                                            // no matter how many tables are assigned.
                                            if (count == 0)
                                            {
                                                objresuest = new TableModel.TableLogRequest();
                                                objresuest.APIName = "AddUpdateAssignTable";
                                                objresuest.EmployeeName = GetEmployeeName;
                                                objresuest.TableId = tid;
                                                objresuest.TableName = Gettablename.TableName;
                                                objresuest.ActionId = MobileAppStaticValue.TableAssigned;
                                                objresuest.TableLogId = 0;
                                                TableLogs.SetLog(objresuest);
                                                count++;
                                            }
                                        }
                                    }
                                    if (tabledetail.AssignedTo != null)
                                    {
                                        // Each assigned table overwrites Usertabledata, so the
                                        // response carries the user details of the last assigned
                                        // table only.
                                        getupdateassignresponsedata.Usertabledata = this.UserDetails(tabledetail.AssignedTo, tabledetail.Parent_UserId);
                                    }
                                }
                                else
                                {
                                    tabledetail.AssignedTo = null;
                                }
                                // Saving inside the loop commits each table separately. If a later
                                // entry throws, the tables saved before it stay changed even
                                // though the caller gets a failure response.
                                context.SaveChanges();
                            }
                        }
                        // The response data stays empty when every entry was a release or no
                        // listed table was found.
                        objassigntableresponse.ResponseData = getupdateassignresponsedata;
                        objassigntableresponse.Message = GenericHandler.GetResourceValue("TableDetailsAssignedUpdated", Language);
                        objassigntableresponse.Status = MessageLog.Success.ToString();
                        objassigntableresponse.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                        return objassigntableresponse;
                    }

                    objassigntableresponse.Message = GenericHandler.GetResourceValue("TableDetailsAssignedNotUpdated", Language);
                    objassigntableresponse.Status = MessageLog.Failed.ToString();
                    objassigntableresponse.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                    return objassigntableresponse;
                }
                catch (Exception ex)
                {
                    // The error is logged before the failure response is built. The exception is
                    // not rethrown, so callers see only the DataNotSaved message.
                    ErrorLogging.LogError(ex);

                    objassigntableresponse.Message = GenericHandler.GetResourceValue("DataNotSaved", Language);
                    objassigntableresponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                    objassigntableresponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    return objassigntableresponse;
                }
            }
        }

        #endregion AddUpdateAssignTable
    }
}
