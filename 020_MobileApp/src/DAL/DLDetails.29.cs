/*
 * Creates a dining table with its guest seats, or updates an existing one, for the account
 * resolved from the logged-in user, and returns the table's state in a TableDetailsResponse.
 * AddUpdateTable first resolves the owning account id (`updateCapacity`), the parent id used for
 * name checks (`Parentuserid`) and the employee name used in log entries. A request ID of 0 then
 * inserts a table and its guests. A nonzero ID with IsFlag true renames or resizes the table, and
 * a nonzero ID with IsFlag false flags its guests and resizes it. Each path writes TableLogs
 * entries through TableLogs.SetLog after the table changes are saved, and any exception is turned
 * into a failed response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// One EF context wraps every query and save below, and each SaveChanges commits on its own
        /// because no transaction is opened, so guests already saved stay saved if a later step
        /// throws. The declared response objects are filled only on the path that is taken.
        /// `updateCapacity` ends up holding the owning account id: the parent user for a sub-user,
        /// otherwise the user itself.
        /// </summary>
        public TableDetailsResponse AddUpdateTable(TableDetailsRequest objtableDetailsRequest)
        {
            string LanguageResource = string.Empty;
            TableDetailsResponse objtabledetailsresponse = new TableDetailsResponse();
            TableLogsDetails objTableLogsDetails = new TableLogsDetails();
            TableDetailsResponseData objtabledetailsreponsedata = new TableDetailsResponseData();
            TableDetails objTableDetails = new TableDetails();
            GuestDetails objGuestDetails = new GuestDetails();
            GuestDetails objWholeTableGuestDetails = new GuestDetails();
            MobileItemsDetails objmobileitemdetails = new MobileItemsDetails();
            TableLogRequest objTableLog = new TableLogRequest();            
            bool guestIsFlag = false;
            string capacity = string.Empty;
            int? updateCapacity = 0;
            bool isSubUser = false;
            int Parentuserid = 0;
            string GetEmployeeName = string.Empty;
            using (MobileApp_Entities objMobileEntities = new MobileApp_Entities())
            {
                try
                {
                    // The stored procedure is keyed by the login name and the ParentUserId sent by
                    // the client, and only its first row is used. A sub-user maps `updateCapacity`
                    // to its Parent_UserId and sets `isSubUser`. Any other user maps it to its own
                    // UserId. For example, sub-user 12 under parent 5 gives `updateCapacity` = 5,
                    // while account 5 logging in directly gives 5 as well.
                    var objUserDetails = objMobileEntities.usp_MultipleMobileMerchantIdByEmailId(objtableDetailsRequest.LoggedInUserName, objtableDetailsRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUserDetails, null))
                    {
                        if (objUserDetails.IsSubUser == true)
                        {
                            updateCapacity = objUserDetails.Parent_UserId;
                            isSubUser = true;
                        }
                        else
                        {
                            updateCapacity = objUserDetails.UserId;
                        }
                    }
                    
                    // From here on the code reads `objUserDetails` directly. Its UserId, IsSubUser
                    // and MerchantId feed the saved table and the response.
                    ErrorLogging.LogInfo("Check User Id for Log :" + objUserDetails.UserId);
                    // The employee name is looked up only for a positive UserId and otherwise
                    // stays empty. It becomes the EmployeeName on every table log written below,
                    // and on the IsFlag false path it is also matched against existing "Open
                    // Table" log rows.
                    if (objUserDetails.UserId > 0)
                    {
                        ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                        GetEmployeeName = getEmployeeFirstNameById(objMobileEntities, objUserDetails.UserId.GetValueOrDefault(), objUserDetails.IsSubUser.GetValueOrDefault());
                        ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                    }
                    // `Parentuserid` scopes the duplicate-name checks and the IsFlag false table
                    // lookup. When the user id exists in the User table, it is the same as
                    // `updateCapacity`. Otherwise the MobileUserDetails row whose SubUserId is
                    // this user supplies the parent id.
                    var  IsUser =  objMobileEntities.User.Any(x => x.UserId == objUserDetails.UserId);
                    if(IsUser)
                    {
                        Parentuserid = Convert.ToInt32(updateCapacity);
                    }
                    else
                    {
                        var objUser = objMobileEntities.MobileUserDetails.Where(x => x.SubUserId == objUserDetails.UserId).FirstOrDefault();
                        Parentuserid = Convert.ToInt32(objUser.Parent_UserId);
                    }

                    // `ParentID` is another integer copy of `updateCapacity`.
                    int ParentID = Convert.ToInt32(updateCapacity);
                    ErrorLogging.LogInfo("-----If Id is 0 ---------");
                    // A request ID of 0 means insert. Any other value is treated as the id of an
                    // existing table to update.
                    if (objtableDetailsRequest.ID == 0)
                    {
                        // Table names must be unique among the parent account's tables that are
                        // not soft-deleted. A clash returns a failed response before anything is
                        // saved.
                        var isTableExist = objMobileEntities.TableDetails.Any(x => x.TableName == objtableDetailsRequest.TableNumber && x.IsDeleted == false &&  x.Parent_UserId == Parentuserid);
                        if (isTableExist)
                        {
                            objtabledetailsresponse.Message = GenericHandler.GetResourceValue("Tablenamealreadyexists", LanguageResource);
                            objtabledetailsresponse.Status = GenericHandler.GetResourceValue("Failed", LanguageResource);
                            objtabledetailsresponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objtabledetailsresponse;
                        }
                        ErrorLogging.LogInfo("Table details geneerate");
                        // Capacity and Update_Capacity both start at the requested size. The
                        // update paths change only Update_Capacity, so Capacity keeps the size the
                        // table was created with.
                        objTableDetails.CreatedBy = objtableDetailsRequest.LoggedInUserName;
                        objTableDetails.TableName = Convert.ToString(objtableDetailsRequest.TableNumber);
                        objTableDetails.Capacity = objtableDetailsRequest.Capacity;
                        objTableDetails.Update_Capacity = objtableDetailsRequest.Capacity;
                        objTableDetails.CreatedDate = DateTime.UtcNow;
                        objTableDetails.ModifiedDate = DateTime.UtcNow;
                        objTableDetails.IsActive = true;
                        objTableDetails.UserId = Convert.ToInt32(objUserDetails.UserId);
                        objTableDetails.Parent_UserId = Convert.ToInt32(updateCapacity);
                        objTableDetails.IsSubUser= Convert.ToBoolean(objUserDetails.IsSubUser);
                        objTableDetails.MerchantId = objUserDetails.MerchantId;
                        objMobileEntities.TableDetails.Add(objTableDetails);
                        // SaveChanges runs before the guest loop so that the database-generated Id
                        // is available for each guest's TableId.
                        objMobileEntities.SaveChanges();
                        ErrorLogging.LogInfo("Invoice Details Response : " + new JavaScriptSerializer().Serialize(objTableDetails));
                        capacity = Convert.ToString(objTableDetails.Capacity + 1);
                        ErrorLogging.LogInfo("check capacity in Table and generate guest with capacity");
                        // The loop runs Capacity + 1 times because position 0 is the whole-table
                        // entry and positions 1..Capacity are the seats. For capacity 4 the names
                        // run "Whole Table", "Guest 1" to "Guest 4". Each pass resets the fields
                        // on `objGuestDetails`, calls Add and saves.
                        for (int i = 0; i <= objTableDetails.Capacity; i++)
                        {
                            if (i == 0)
                            {
                                objGuestDetails.GuestName = "Whole Table";
                                objGuestDetails.IsWholeTable = true;
                            }
                            else
                            {
                                objGuestDetails.GuestName = "Guest " + i;
                                objGuestDetails.IsWholeTable = false;
                            }
                            objGuestDetails.CreatedDate = DateTime.UtcNow;
                            objGuestDetails.ModifiedDate = DateTime.UtcNow;
                            objGuestDetails.ModifiedBy = updateCapacity;
                            objGuestDetails.CreatedBy = updateCapacity;
                            objGuestDetails.IsActive = true;
                            objGuestDetails.IsDeleted = false;
                            objGuestDetails.InvoiceId = 0;
                            objGuestDetails.TableId = objTableDetails.Id;
                            objGuestDetails.IsRelease = false;
                            objGuestDetails.IsFlag = false;
                            objGuestDetails.IsPayForItem = false;
                            objMobileEntities.GuestDetails.Add(objGuestDetails);
                            objMobileEntities.SaveChanges();
                            ErrorLogging.LogInfo("Invoice Details Response : " + new JavaScriptSerializer().Serialize(objGuestDetails));
                        }
                        // Only the IsFlag value of the last guest in the list survives this loop,
                        // and it becomes Status in the response. An empty list leaves
                        // `guestIsFlag` false.
                        List<GuestDetails> guestlist = objMobileEntities.GuestDetails.Where(x => x.TableId == objtableDetailsRequest.ID && x.IsDeleted == false).ToList();
                        if (guestlist != null && guestlist.Count > 0)
                        {
                            foreach (GuestDetails guest in guestlist)
                            {
                                guestIsFlag = guest.IsFlag;
                            }
                        }
                        objtabledetailsreponsedata.Id = Convert.ToString(objTableDetails.Id);
                        objtabledetailsreponsedata.CreatedBy = objtableDetailsRequest.LoggedInUserName;
                        objtabledetailsreponsedata.TableNumber = Convert.ToString(objtableDetailsRequest.TableNumber);
                        objtabledetailsreponsedata.Capacity = Convert.ToString(objtableDetailsRequest.Capacity);
                        objtabledetailsreponsedata.Status = guestIsFlag;
                        objtabledetailsreponsedata.CreatedDate = DateTime.UtcNow;
                        objtabledetailsreponsedata.ModifiedDate = DateTime.UtcNow;
                        objtabledetailsreponsedata.IsActive = true;
                        objtabledetailsreponsedata.UserID = Convert.ToString(objUserDetails.UserId);
                        objtabledetailsreponsedata.ParentUserId = Convert.ToInt32(objUserDetails.Parent_UserId);
                        objtabledetailsreponsedata.IsSubUser = Convert.ToBoolean(objUserDetails.IsSubUser);
                        objtabledetailsreponsedata.MerchantId = objUserDetails.MerchantId;
                        objtabledetailsreponsedata.IsAssigned = objTableDetails.IsAssigned;
                        // Usertabledata comes from UserDetails, which is called with the table's
                        // AssignedTo and UserId as saved.
                        objtabledetailsreponsedata.Usertabledata = UserDetails(objTableDetails.AssignedTo, objTableDetails.UserId);
                        objtabledetailsresponse.ResponseData = objtabledetailsreponsedata;
                        objtabledetailsresponse.Message = GenericHandler.GetResourceValue("TableDetailsAddeded", LanguageResource);
                        objtabledetailsresponse.Status = MessageLog.Success.ToString();
                        objtabledetailsresponse.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                        // The table log uses the id of the first undeleted table that carries the
                        // requested name. If no table matches, no TableCreated log is written, but
                        // the success response is still returned.
                        var objTable = objMobileEntities.TableDetails.Where(x => x.TableName==objtableDetailsRequest.TableNumber && x.IsDeleted == false).FirstOrDefault();
                        ErrorLogging.LogInfo("Invoice Details Response : " + new JavaScriptSerializer().Serialize(objTable));
                        // Table Logs 
                        ErrorLogging.LogInfo("Log Generate add update table");
                        if (objTable!=null)
                        {
                            objTableLog.APIName = "AddUpdateTable";
                            objTableLog.EmployeeName = GetEmployeeName;
                            objTableLog.TableId = objTable.Id;
                            objTableLog.TableName = objtableDetailsRequest.TableNumber;
                            objTableLog.ActionId = MobileAppStaticValue.TableCreated;
                            objTableLog.TableLogId = 0;
                            TableLogs.SetLog(objTableLog);
                        }
                        return objtabledetailsresponse;
                    }
                    else
                    {
                        // On update, IsFlag true is the edit path for name and size. IsFlag false
                        // is the path that marks the table's guests as flagged before resizing.
                        if (objtableDetailsRequest.IsFlag == true)
                        {

                            // The table must be active, have the requested id, and have UserId
                            // equal to `updateCapacity`, the resolved owner id.
                            objTableDetails = objMobileEntities.TableDetails.Where(x => x.UserId == updateCapacity && x.IsActive == true && x.Id == objtableDetailsRequest.ID).FirstOrDefault();
                            // The old name and Update_Capacity are captured before any change. The
                            // guest resize is computed from them, and they decide which logs are
                            // written. The nullable copy is compared with the requested capacity.
                            // The int copy drives the loops, and Convert.ToInt32 turns a null
                            // Update_Capacity into 0.
                            var TablenameforLog = objTableDetails.TableName;
                            int? Capacityfortablelogs = objTableDetails.Update_Capacity;
                            int capacityFortablelogs = Convert.ToInt32(objTableDetails.Update_Capacity);
                            
                            if (objTableDetails != null)
                            {
                                objTableDetails.ModifiedDate = DateTime.UtcNow;
                                // This is the same uniqueness rule as on insert, but it excludes
                                // the table itself, so saving a table under its current name does
                                // not count as a clash.
                                var isTableExist = objMobileEntities.TableDetails.Any(x => x.Id != objtableDetailsRequest.ID && x.TableName == objtableDetailsRequest.TableNumber && x.Parent_UserId == Parentuserid && x.IsDeleted == false);
                                if (isTableExist)
                                {
                                    objtabledetailsresponse.Message = GenericHandler.GetResourceValue("Tablenamealreadyexists", LanguageResource);
                                    objtabledetailsresponse.Status = GenericHandler.GetResourceValue("Failed", LanguageResource);
                                    objtabledetailsresponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objtabledetailsresponse;
                                }
                                objTableDetails.TableName = Convert.ToString(objtableDetailsRequest.TableNumber);
                                objTableDetails.Update_Capacity = objtableDetailsRequest.Capacity;
                                // The new name and Update_Capacity are saved first. Guests are
                                // then added or retired to close the gap between the old and new
                                // size, one SaveChanges per guest.
                                objMobileEntities.SaveChanges();
                                int capacity2 = Convert.ToInt32(objTableDetails.Update_Capacity);
                                if (capacity2 > capacityFortablelogs)
                                {
                                    // Growing adds one guest per new seat, numbered i + 1. For
                                    // example, going from 2 to 4 gives i = 2 and 3, which add
                                    // "Guest 3" and "Guest 4". The "Whole Table" name is used only
                                    // when the old size was 0.
                                    for (int i = capacityFortablelogs; i < capacity2; i++)
                                    {
                                        int guestNumber = i + 1;
                                        if (i == 0)
                                        {
                                            objGuestDetails.GuestName = "Whole Table";
                                            objGuestDetails.IsWholeTable = true;
                                        }
                                        else
                                        {
                                            objGuestDetails.GuestName = "Guest " + guestNumber;
                                            objGuestDetails.IsWholeTable = false;
                                        }
                                        objGuestDetails.CreatedDate = DateTime.UtcNow;
                                        objGuestDetails.ModifiedDate = DateTime.UtcNow;
                                        objGuestDetails.ModifiedBy = updateCapacity;
                                        objGuestDetails.CreatedBy = updateCapacity;
                                        objGuestDetails.IsActive = true;
                                        objGuestDetails.IsDeleted = false;
                                        objGuestDetails.InvoiceId = 0;
                                        objGuestDetails.TableId = objTableDetails.Id;
                                        objGuestDetails.IsRelease = false;
                                        objGuestDetails.IsFlag = false;
                                        objGuestDetails.IsPayForItem = false;
                                        objMobileEntities.GuestDetails.Add(objGuestDetails);
                                        objMobileEntities.SaveChanges();
                                    }
                                }
                                else
                                {
                                    // Shrinking runs once per removed seat. Each pass takes the
                                    // newest active, undeleted, unreleased guest of the table by
                                    // highest Id. For example, going from 4 to 2 retires two
                                    // guests, newest first. Those guests are set inactive and
                                    // IsPayForItem true, but IsDeleted stays false.
                                    for (int i = capacityFortablelogs; i > capacity2; i--)
                                    {
                                        objGuestDetails = objMobileEntities.GuestDetails.Where(x => x.IsActive == true && x.IsDeleted == false && x.TableId == objtableDetailsRequest.ID && x.IsRelease == false).OrderByDescending(x => x.Id).FirstOrDefault();
                                        objGuestDetails.ModifiedDate = DateTime.UtcNow;
                                        objGuestDetails.ModifiedBy = updateCapacity;
                                        objGuestDetails.IsActive = false;
                                        objGuestDetails.IsDeleted = false;
                                        objGuestDetails.InvoiceId = 0;
                                        objGuestDetails.TableId = objTableDetails.Id;
                                        objGuestDetails.IsPayForItem = true;
                                        objMobileEntities.SaveChanges();
                                    }
                                }
                                // The flag is recomputed from all undeleted guests of the table,
                                // including those just set inactive. The last guest's IsFlag
                                // becomes Status in the response.
                                guestIsFlag = false;
                                List<GuestDetails> guestlist1 = objMobileEntities.GuestDetails.Where(x => x.TableId == objtableDetailsRequest.ID && x.IsDeleted == false).ToList();
                                if (guestlist1 != null && guestlist1.Count > 0)
                                {
                                    foreach (GuestDetails guest in guestlist1)
                                    {
                                        guestIsFlag = guest.IsFlag;
                                    }
                                }
                                objtabledetailsreponsedata.Id = Convert.ToString(objTableDetails.Id);
                                objtabledetailsreponsedata.CreatedBy = objtableDetailsRequest.LoggedInUserName;
                                objtabledetailsreponsedata.TableNumber = Convert.ToString(objTableDetails.TableName);
                                if (objtableDetailsRequest.ID == 0)
                                {
                                    objtabledetailsreponsedata.Capacity = Convert.ToString(objTableDetails.Capacity);
                                }
                                else
                                {
                                    // The response reports Update_Capacity, the size just saved,
                                    // rather than the original Capacity.
                                    objtabledetailsreponsedata.Capacity = Convert.ToString(objTableDetails.Update_Capacity);
                                }
                                objtabledetailsreponsedata.CreatedDate = DateTime.UtcNow;
                                objtabledetailsreponsedata.ModifiedDate = DateTime.UtcNow;
                                objtabledetailsreponsedata.Status = guestIsFlag;
                                objtabledetailsreponsedata.IsActive = true;
                                objtabledetailsreponsedata.UserID = Convert.ToString(objUserDetails.UserId);
                                objtabledetailsreponsedata.IsAssigned = objTableDetails.IsAssigned;
                                // On the update paths ParentUserId in the response is the resolved
                                // `updateCapacity`. On insert it is copied from the user record's
                                // Parent_UserId.
                                objtabledetailsreponsedata.ParentUserId = Convert.ToInt32(updateCapacity);
                                objtabledetailsreponsedata.IsSubUser = Convert.ToBoolean(objUserDetails.IsSubUser);
                                objtabledetailsreponsedata.MerchantId = objUserDetails.MerchantId;
                                objtabledetailsreponsedata.Usertabledata = UserDetails(objTableDetails.AssignedTo, objTableDetails.UserId);
                                objtabledetailsresponse.ResponseData = objtabledetailsreponsedata;
                                objtabledetailsresponse.Message = GenericHandler.GetResourceValue("TableDetailsUpdated", LanguageResource);
                                objtabledetailsresponse.Status = MessageLog.Success.ToString();
                                objtabledetailsresponse.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                                // Each kind of change gets its own log entry. A different name
                                // writes TableNameChanged, a different capacity writes
                                // TableSettingsChanged, and a request that changes both writes two
                                // entries with the same `objTableLog`. If nothing changed, no log
                                // is written.
                                if (TablenameforLog != objtableDetailsRequest.TableNumber)
                                {
                                    objTableLog.APIName = "AddUpdateTable";
                                    objTableLog.EmployeeName = GetEmployeeName;
                                    objTableLog.TableId = objtableDetailsRequest.ID;
                                    objTableLog.TableName = objtableDetailsRequest.TableNumber;
                                    objTableLog.ActionId = MobileAppStaticValue.TableNameChanged;
                                    objTableLog.TableLogId = 0;
                                    TableLogs.SetLog(objTableLog);
                                    
                                }
                                if (Capacityfortablelogs != objtableDetailsRequest.Capacity)
                                {
                                    objTableLog.APIName = "AddUpdateTable";
                                    objTableLog.EmployeeName = GetEmployeeName;
                                    objTableLog.TableId = objtableDetailsRequest.ID;
                                    objTableLog.TableName = objtableDetailsRequest.TableNumber;
                                    objTableLog.ActionId = MobileAppStaticValue.TableSettingsChanged;
                                    objTableLog.TableLogId = 0;
                                    TableLogs.SetLog(objTableLog);
                                }
                                return objtabledetailsresponse;
                            }
                        }
                        else
                        {
                            // Every unreleased guest of the table, deleted or not, gets IsFlag set
                            // to true and is saved in one call. `guestIsFlag` keeps the old IsFlag
                            // of the last guest in the list. An empty list skips the save.
                            List<GuestDetails> guestlist = objMobileEntities.GuestDetails.Where(x => x.TableId == objtableDetailsRequest.ID && x.IsRelease == false).ToList();
                            if (guestlist != null && guestlist.Count > 0)
                            {
                                guestIsFlag = false;
                                foreach (GuestDetails guest in guestlist)
                                {
                                    guestIsFlag = guest.IsFlag;
                                    guest.IsFlag = true;
                                }
                                objMobileEntities.SaveChanges();
                            }
                            // This lookup scopes the table by `Parentuserid` instead of by UserId,
                            // so any user under the same parent can reach it.
                            objTableDetails = objMobileEntities.TableDetails.Where(x => x.IsActive == true && x.Id == objtableDetailsRequest.ID && x.Parent_UserId == Parentuserid).FirstOrDefault();
                            int capacity2 = Convert.ToInt32(objTableDetails.Update_Capacity);
                            if (objTableDetails != null)
                            {
                                // Name and Update_Capacity are overwritten and saved before the
                                // guest count is adjusted. `capacity2` holds the old size and
                                // `capacity3` the new one.
                                objTableDetails.Update_Capacity = objtableDetailsRequest.Capacity;
                                objTableDetails.ModifiedDate = DateTime.UtcNow;
                                objTableDetails.TableName = Convert.ToString(objtableDetailsRequest.TableNumber);
                                objMobileEntities.SaveChanges();
                                int capacity3 = Convert.ToInt32(objTableDetails.Update_Capacity);
                                if (capacity3 > capacity2)
                                {
                                    // This follows the same numbering as the IsFlag true branch.
                                    // For example, going from 3 to 5 adds "Guest 4" and "Guest 5".
                                    for (int i = capacity2; i < capacity3; i++)
                                    {
                                        int guestNumber = i + 1;
                                        if (i == 0)
                                        {
                                            objGuestDetails.GuestName = "Whole Table";
                                            objGuestDetails.IsWholeTable = true;
                                        }
                                        else
                                        {
                                            objGuestDetails.GuestName = "Guest " + guestNumber;
                                            objGuestDetails.IsWholeTable = false;
                                        }
                                        objGuestDetails.CreatedDate = DateTime.UtcNow;
                                        objGuestDetails.ModifiedDate = DateTime.UtcNow;
                                        objGuestDetails.ModifiedBy = updateCapacity;
                                        objGuestDetails.CreatedBy = updateCapacity;
                                        objGuestDetails.IsActive = true;
                                        objGuestDetails.IsDeleted = false;
                                        objGuestDetails.InvoiceId = 0;
                                        objGuestDetails.TableId = objTableDetails.Id;
                                        objGuestDetails.IsRelease = false;
                                        objGuestDetails.IsFlag = false;
                                        objGuestDetails.IsPayForItem = false;
                                        objMobileEntities.GuestDetails.Add(objGuestDetails);
                                        objMobileEntities.SaveChanges();
                                    }
                                }
                                else
                                {
                                    // Here shrinking soft-deletes: the newest active, undeleted
                                    // guest loses IsActive and gains IsDeleted. There is no
                                    // IsRelease filter, so released guests can be picked too. For
                                    // example, going from 5 to 3 deletes the two guests with the
                                    // highest Ids.
                                    for (int i = capacity2; i > capacity3; i--)
                                    {
                                        objGuestDetails = objMobileEntities.GuestDetails.Where(x => x.IsActive == true && x.IsDeleted == false && x.TableId == objtableDetailsRequest.ID).OrderByDescending(x => x.Id).FirstOrDefault();
                                        objGuestDetails.ModifiedDate = DateTime.UtcNow;
                                        objGuestDetails.ModifiedBy = updateCapacity;
                                        objGuestDetails.IsActive = false;
                                        objGuestDetails.IsDeleted = true;
                                        objGuestDetails.InvoiceId = 0;
                                        objGuestDetails.TableId = objTableDetails.Id;
                                        objMobileEntities.SaveChanges();
                                    }
                                }
                                objtabledetailsreponsedata.Id = Convert.ToString(objTableDetails.Id);
                                objtabledetailsreponsedata.CreatedBy = objtableDetailsRequest.LoggedInUserName;
                                objtabledetailsreponsedata.TableNumber = Convert.ToString(objTableDetails.TableName);
                                if (objtableDetailsRequest.ID == 0)
                                {
                                    objtabledetailsreponsedata.Capacity = Convert.ToString(objTableDetails.Capacity);
                                }
                                else
                                {
                                    objtabledetailsreponsedata.Capacity = Convert.ToString(objTableDetails.Update_Capacity);
                                }
                                objtabledetailsreponsedata.CreatedDate = DateTime.UtcNow;
                                objtabledetailsreponsedata.ModifiedDate = DateTime.UtcNow;
                                objtabledetailsreponsedata.IsActive = true;
                                objtabledetailsreponsedata.UserID = Convert.ToString(objUserDetails.UserId);
                                objtabledetailsreponsedata.IsAssigned = objTableDetails.IsAssigned;
                                objtabledetailsreponsedata.ParentUserId = Convert.ToInt32(updateCapacity);
                                objtabledetailsreponsedata.IsSubUser = Convert.ToBoolean(objUserDetails.IsSubUser);
                                objtabledetailsreponsedata.MerchantId = objUserDetails.MerchantId;
                                objtabledetailsreponsedata.Usertabledata = UserDetails(objTableDetails.AssignedTo, objTableDetails.UserId);
                                objtabledetailsresponse.ResponseData = objtabledetailsreponsedata;
                                objtabledetailsresponse.Message = GenericHandler.GetResourceValue("TableDetailsUpdated", LanguageResource);
                                objtabledetailsresponse.Status = MessageLog.Success.ToString();
                                objtabledetailsresponse.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                                // Table Logs 
                                var updatelog = objMobileEntities.TableLogsDetails.Where(x => x.Tableid == objtableDetailsRequest.ID && x.Action.Contains("Open Table") && x.Employee.Contains(GetEmployeeName) && x.IsRelease == false).Count();
                                if (updatelog == 0)
                                {
                                    objTableLog.APIName = "AddUpdateTable";
                                    objTableLog.EmployeeName = GetEmployeeName;
                                    objTableLog.TableId = objtableDetailsRequest.ID;
                                    objTableLog.TableName = objtableDetailsRequest.TableNumber;
                                    objTableLog.ActionId = MobileAppStaticValue.TableOpened;
                                    objTableLog.TableLogId = 0;
                                    TableLogs.SetLog(objTableLog);
                                }
                                // A TableSettingsChanged entry is written on every call that
                                // reaches this point, whether or not the name or capacity actually
                                // changed.
                                objTableLog.APIName = "AddUpdateTable";
                                objTableLog.EmployeeName = GetEmployeeName;
                                objTableLog.TableId = objtableDetailsRequest.ID;
                                objTableLog.TableName = objtableDetailsRequest.TableNumber;
                                objTableLog.ActionId = MobileAppStaticValue.TableSettingsChanged;
                                objTableLog.TableLogId = 0;
                                TableLogs.SetLog(objTableLog);
                                return objtabledetailsresponse;
                            }
                        }


                    }
                }
                catch (Exception ex)
                {
                    // Any exception from a lookup or a save is logged and reported as DataNotSaved
                    // with a failed status. Changes that earlier SaveChanges calls already
                    // committed are left in place.
                    ErrorLogging.LogError(ex);
                    objtabledetailsresponse.Message = GenericHandler.GetResourceValue("DataNotSaved", LanguageResource);
                    objtabledetailsresponse.Status = GenericHandler.GetResourceValue("Failed", LanguageResource);
                    objtabledetailsresponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    return objtabledetailsresponse;
                }

            }

            // This is the fallback return for any path through the try block that does not return
            // on its own. The response then carries no message or status set by this method.
            return objtabledetailsresponse;
        }
    }
}
