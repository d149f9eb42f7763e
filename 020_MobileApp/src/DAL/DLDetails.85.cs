/*
 * Handles two mobile-app calls on a merchant's tables: setting or clearing the guest flag on one
 * table, and paging a table's activity log for display. Both methods start the same way. They
 * resolve the logged-in account with usp_MultipleMobileMerchantIdByEmailId, look up that account's
 * language for the resource messages, and use the account's own id as the parent id when
 * Parent_UserId is 0, so table and log queries are scoped to the owning merchant. GetStatus writes
 * guest rows through the entity context and may add a table-log entry through TableLogs.SetLog.
 * GetLogTableDetails only reads log rows and reshapes them. Exceptions are logged and turned into
 * a failure response.
 */
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Flags every non-deleted guest row of the table when IsStatus is true, or unflags them
        /// when it is false, and reports the last flag value written in ShowStatu.Status. If the
        /// user lookup returns no row, the method skips every branch and returns a response with
        /// nothing filled in.
        /// </summary>
        public GetstatusResponse GetStatus(string LoggedInUserName, int ParentUserId, int TableId, bool IsStatus)
        {
            GetstatusResponse GetstatusResponse = new GetstatusResponse();
            ShowStatu ShowStatu = new ShowStatu();
            GetStatusResponseData GetStatusResponseData = new GetStatusResponseData();
            string UserLang = string.Empty;
            string GetEmployeeName = string.Empty;
            TableLogRequest TableLogRequest = new TableLogRequest();
            User UserSession = new User();
            MobileUserDetails mobileUserDetails = new MobileUserDetails();
            SeatingGroup seatingGroup = new SeatingGroup();

            int userId = 0;
            try
            {
                using (MobileApp_Entities DatabaseEntities = new MobileApp_Entities())
                {
                    // When the procedure returns several accounts for this login, FirstOrDefault
                    // keeps only the first one.
                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = DatabaseEntities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        UserLang = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));

                        if (objUserDetails.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(objUserDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(objUserDetails.UserId);
                        }

                        // The employee name is used below both to find this employee's open-table
                        // log and to stamp a new one.
                        if (objUserDetails.UserId > 0)
                        {
                            GetEmployeeName = getEmployeeFirstNameById(DatabaseEntities, Convert.ToInt32(objUserDetails.UserId), objUserDetails.IsSubUser.GetValueOrDefault());
                        }

                        // Owner accounts come back with Parent_UserId 0. Without this step, they
                        // would only match tables whose Parent_UserId is 0. For example, UserId 42
                        // with Parent_UserId 0 becomes 42, so tables stored with Parent_UserId 42
                        // pass the check below.
                        if (objUserDetails.Parent_UserId == 0)
                        {
                            objUserDetails.Parent_UserId = objUserDetails.UserId;
                        }

                        // The ownership check matches on id and parent only, so a table marked
                        // deleted still passes here.
                        bool isMerchantTable = DatabaseEntities.TableDetails.Any(x => x.Id == TableId && x.Parent_UserId == objUserDetails.Parent_UserId);
                        if (!isMerchantTable)
                        {
                            GetstatusResponse.Message = GenericHandler.GetResourceValue("Userdetailnotfound", UserLang);
                            GetstatusResponse.Status = MessageLog.Failed.ToString();
                            GetstatusResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return GetstatusResponse;
                        }

                        if (IsStatus)
                        {
                            List<GuestDetails> obj = DatabaseEntities.GuestDetails.Where(x => x.TableId == TableId && x.IsDeleted == false).ToList();
                            // If the table has no non-deleted guests, this is null and reading
                            // IsFlag on the next line throws. The catch block then returns the
                            // failure response.
                            GuestDetails SubUserObj = DatabaseEntities.GuestDetails.Where(x => x.TableId == TableId && x.IsDeleted == false).FirstOrDefault();
                            bool StatusCode = SubUserObj.IsFlag;
                            TableDetails tableDetailObj = DatabaseEntities.TableDetails.Where(x => x.Id == TableId && x.IsDeleted == false).FirstOrDefault();
                            // Contains is a substring match on both Action and Employee, so an
                            // employee named "Ann" also matches entries written for "Anna". Only
                            // entries with IsRelease false count, so a new "opened" entry is
                            // written only when this employee has no unreleased open entry for the
                            // table.
                            int tableLog = DatabaseEntities.TableLogsDetails.Where(x => x.Tableid == TableId && x.Action.Contains("Open Table") && x.Employee.Contains(GetEmployeeName) && x.IsRelease == false).Count();
                            if (tableLog == 0)
                            {
                                TableLogRequest.APIName = "GetStatus";
                                TableLogRequest.EmployeeName = GetEmployeeName;
                                TableLogRequest.TableId = TableId;
                                TableLogRequest.TableName = tableDetailObj.TableName;
                                TableLogRequest.ActionId = MobileAppStaticValue.TableOpened;
                                TableLogRequest.TableLogId = 0;
                                // The new log entry carries the TableOpened action and is written
                                // through TableLogs rather than through this context.
                                TableLogs.SetLog(TableLogRequest);
                            }

                            var value = false;

                            // SaveChanges runs once per guest, so each row is saved separately.
                            // After the loop, value is true whenever at least one guest exists.
                            foreach (GuestDetails item in obj)
                            {
                                item.IsFlag = true;
                                value = item.IsFlag;
                                DatabaseEntities.SaveChanges();
                            }

                            ShowStatu.Status = value;
                            GetstatusResponse.Message = GenericHandler.GetResourceValue("Statusupdatesuccessfully", UserLang);
                            GetstatusResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            GetstatusResponse.Status = GenericHandler.GetResourceValue("Success", UserLang);
                            GetstatusResponse.ResponseData = ShowStatu;
                            return GetstatusResponse;
                        }
                        else
                        {
                            // This branch clears the flag on every non-deleted guest of the table.
                            // It does not check for an empty list and writes no table log.
                            List<GuestDetails> obj = DatabaseEntities.GuestDetails.Where(x => x.TableId == TableId && x.IsDeleted == false).ToList();
                            var value = false;
                            foreach (GuestDetails item1 in obj)
                            {
                                item1.IsFlag = false;
                                value = item1.IsFlag;
                                DatabaseEntities.SaveChanges();
                            }

                            // value can only be false here. Only ResponseData is set, so Message,
                            // Status and StatusCode keep the response object's initial values.
                            ShowStatu.Status = value;
                            GetstatusResponse.ResponseData = ShowStatu;
                            return GetstatusResponse;
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                // If the exception happens before the language lookup, UserLang is still empty
                // when the failure message is resolved.
                GetstatusResponse.Message = GenericHandler.GetResourceValue("Userdetailnotfound", UserLang);
                GetstatusResponse.Status = MessageLog.Failed.ToString();
                GetstatusResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(exception);
            }
            return GetstatusResponse;
        }

        /// <summary>
        /// Returns one page of log entries for a single table when TableId is non-zero, or for the
        /// merchant as a whole when it is 0. Dates are shifted into the merchant's time zone and
        /// formatted as strings.
        /// </summary>
        public TableLogsDtailsResponse GetLogTableDetails(string LoggedInUserName, int ParentUserId, int TableId, int PageNumber, int PageSize)
        {
            TableLogsDtailsResponse TableLogsDtailsResponse = new TableLogsDtailsResponse();
            TableLogResponseData TableLogResponseData = new TableLogResponseData();
            List<TableLogsDetails> TableLogsDetails = new List<TableLogsDetails>();
            MerchantInfo objMerchantDetails = new MerchantInfo();
            GuestDetails SubUserObj = new GuestDetails();
            string UserLang = string.Empty;
            try
            {
                using (MobileApp_Entities DatabaseEntities = new MobileApp_Entities())
                {

                    usp_MultipleMobileMerchantIdByEmailId_Result objUserDetails = DatabaseEntities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {

                        UserLang = GetUserLanguage(Convert.ToInt32(objUserDetails.UserId), Convert.ToBoolean(objUserDetails.IsSubUser));
                        var AutoTimeZone = ConfigurationManager.AppSettings["AutoHostTimeZone"];
                        int userId;
                        if (objUserDetails.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(objUserDetails.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(objUserDetails.UserId);
                            userId = Convert.ToInt32(objUserDetails.UserId);
                        }
                        if (objUserDetails.Parent_UserId == 0)
                        {
                            objUserDetails.Parent_UserId = objUserDetails.UserId;
                        }
                        // The merchant record is needed only for MerchantTimeZone, which both
                        // branches use to convert log times.
                        objMerchantDetails = GetMerchantDetails(Convert.ToInt32(objUserDetails.UserId), objUserDetails.IsSubUser.GetValueOrDefault());

                        if (TableId != 0)
                        {
                            objMerchantDetails = GetMerchantDetails(Convert.ToInt32(objUserDetails.UserId), objUserDetails.IsSubUser.GetValueOrDefault());
                            // PageNumber and PageSize go straight to the stored procedure. Which
                            // rows make up a page is decided inside it.
                            var tableLogs = DatabaseEntities.Sp_GetTableLogsDetail(PageNumber, PageSize, objUserDetails.Parent_UserId, TableId).ToList();

                            if (tableLogs != null && tableLogs.Count > 0)
                            {
                                var list = new List<TableLogResponseData>();
                                foreach (var item in tableLogs)
                                {
                                    TableLogResponseData obj = new TableLogResponseData();
                                    // If a date is null, Convert.ToDateTime turns it into
                                    // DateTime.MinValue before the time-zone shift.
                                    DateTime startTime = GenericHandler.tableTimeZone(Convert.ToDateTime(item.StartDate), objMerchantDetails.MerchantTimeZone);
                                    DateTime endTime = GenericHandler.tableTimeZone(Convert.ToDateTime(item.EndDate), objMerchantDetails.MerchantTimeZone);

                                    // The pattern gives a two-digit day, an abbreviated month name
                                    // and a four-digit year, followed by 24-hour time. No culture
                                    // is passed, so the month abbreviation follows the current
                                    // thread culture.
                                    obj.StartDate = startTime.ToString("dd/MMM/yyyy HH:mm:ss");
                                    obj.EndDate = endTime.ToString("dd/MMM/yyyy HH:mm:ss");
                                    obj.APIName = item.ApiName;
                                    obj.Employee = item.Employee;
                                    obj.Action = item.Action;
                                    // A log row with no table id is reported as table 0.
                                    obj.TableId = item.Tableid ?? default(int);
                                    obj.TableName = item.TableName;
                                    obj.PaidAmount = item.PaidAmount;
                                    list.Add(obj);
                                }
                                TableLogsDtailsResponse.ResponseData = list;
                            }

                        }
                        else
                        {
                            List<TableLogResponseData> list = new List<TableLogResponseData>();

                            // The table list is used only to confirm the merchant has at least one
                            // table. A merchant with none gets no log query and an empty success
                            // response.
                            List<TableDetails> TableList = DatabaseEntities.TableDetails.Where(x => x.Parent_UserId == objUserDetails.Parent_UserId).ToList();

                            if (TableList != null && TableList.Count > 0)
                            {
                                if (TableList != null && TableList.Count > 0)
                                {
                                    // TableId is 0 in this branch. Which rows the procedure
                                    // returns for 0 is decided inside the procedure.
                                    var tableLogs = DatabaseEntities.Sp_GetTableLogsDetail(PageNumber, PageSize, objUserDetails.Parent_UserId, TableId).ToList();
                                    if (tableLogs != null && tableLogs.Count > 0)
                                    {
                                        foreach (var item in tableLogs)
                                        {
                                            TableLogResponseData obj = new TableLogResponseData();
                                            DateTime startTime = GenericHandler.tableTimeZone(Convert.ToDateTime(item.StartDate), objMerchantDetails.MerchantTimeZone);
                                            DateTime endTime = GenericHandler.tableTimeZone(Convert.ToDateTime(item.EndDate), objMerchantDetails.MerchantTimeZone);
                                            obj.StartDate = startTime.ToString("dd/MMM/yyyy HH:mm:ss");
                                            obj.EndDate = endTime.ToString("dd/MMM/yyyy HH:mm:ss");
                                            obj.APIName = item.ApiName;
                                            obj.Employee = item.Employee;
                                            // Unlike the single-table branch, this one appends the
                                            // paid amount to the action text unless the amount is
                                            // exactly the string "0". For example, Action "Paid"
                                            // with PaidAmount "25.00" becomes "Paid 25.00".
                                            if (item.PaidAmount == "0")
                                            {
                                                obj.Action = item.Action;
                                            }
                                            else
                                            {
                                                obj.Action = item.Action + " " + item.PaidAmount;
                                            }
                                            obj.TableId = item.Tableid ?? default(int);
                                            obj.TableName = item.TableName;
                                            obj.PaidAmount = item.PaidAmount;
                                            list.Add(obj);
                                        }
                                        TableLogsDtailsResponse.ResponseData = list;
                                    }

                                }
                            }

                        }

                        // A success response is returned even when no log rows were found. In that
                        // case ResponseData is never assigned.
                        TableLogsDtailsResponse.Message = GenericHandler.GetResourceValue("GetTablelogDetails", UserLang);
                        TableLogsDtailsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        TableLogsDtailsResponse.Status = GenericHandler.GetResourceValue("Success", UserLang);
                        return TableLogsDtailsResponse;
                    }
                    else
                    {
                        // An unknown user gets the success status code but a "Failed" status text.
                        // Callers have to read Status, not only StatusCode, to see the failure.
                        TableLogsDtailsResponse.Message = GenericHandler.GetResourceValue("TableLogDetailNotFound", UserLang);
                        TableLogsDtailsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        TableLogsDtailsResponse.Status = GenericHandler.GetResourceValue("Failed", UserLang);
                        return TableLogsDtailsResponse;
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions produce the same response shape as an unknown user: the success code
                // paired with "Failed" status text.
                ErrorLogging.LogError(exception);
                TableLogsDtailsResponse.Message = GenericHandler.GetResourceValue("TableLogDetailNotFound", UserLang);
                TableLogsDtailsResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                TableLogsDtailsResponse.Status = GenericHandler.GetResourceValue("Failed", UserLang);
            }
            return TableLogsDtailsResponse;
        }
    }
}
