/*
 * Releases or clears a restaurant table's guest order state through the Entity Framework context
 * MobileApp_Entities, and reads a merchant's signature-screen setting. ReleaseTableOrderDetails
 * resolves the caller through a stored procedure to a language and an owning user id. It then
 * either releases a table created by that caller (IsClear false) or clears any table of that owner
 * (IsClear true). Both paths mark open guest rows as released, reset the table's payment and
 * capacity fields, usually seed new guest rows from the table capacity, and write a table log
 * through TableLogs.SetLog. GetMerchantSignatureStatus looks up the signature row for a parent
 * user with a context that the caller supplies.
 */
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Security.Cryptography;
using static MobileApp.Utility.MobileAppStaticValue;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using Amazon.S3.Model;
using System.Web.UI;
using Tanneryd.BulkOperations.EF6;
using System.Data.Entity;
using System.Net.Http;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region ReleaseTableOrderDetail



        /// <summary>
        /// Returns a response whose Message and Status come from GenericHandler.GetResourceValue in
        /// the caller's language, and whose StatusCode is statusCodeSuccess or statusCodeFailed.
        /// Every failure either returns early with a failed response or is caught below. IsClear
        /// chooses between the release path and the clear path. IsPaymentDone only changes which
        /// log entries the release path writes.
        /// </summary>
        public ReleaseTableOrderDetailResponse ReleaseTableOrderDetails(string LoggedInUserName, int ParentUserId, int TableId, bool IsPaymentDone, bool IsClear)
        {

          
                // Records the raw inputs before any lookup, so a failed call can still be matched
                // to its arguments in the info log.
                ErrorLogging.LogInfo("--LoggedInUserName-" + LoggedInUserName);
                ErrorLogging.LogInfo("--ParentUserID-" + ParentUserId);
                ErrorLogging.LogInfo("--TableId-" + TableId);
                ErrorLogging.LogInfo("--IsPaymentdone-" + IsPaymentDone);
                ErrorLogging.LogInfo("--IsClear-" + IsClear);
            
         



            // Only data is attached to result, where it carries the released guest list. data1
            // receives the owner's user rows.
            ReleaseTableOrderDetailResponse result = new ReleaseTableOrderDetailResponse();
            ReleaseTableOrderDetailResponseData data = new ReleaseTableOrderDetailResponseData();
            ReleaseTableOrderDetailResponseData data1 = new ReleaseTableOrderDetailResponseData();

            // This one GuestDetails instance is shared by both seeding loops. Each iteration
            // overwrites its fields and passes the same object to Add before SaveChanges.
            GuestDetails guestDetails = new GuestDetails();

            List<GuestData> list = new List<GuestData>();
            List<UserTableData> list1 = new List<UserTableData>();

            ReleaseTableOrderDetailResponseData data3 = new ReleaseTableOrderDetailResponseData();

            string EmployeeName = string.Empty;
            // Stays 0 unless the release path finds the table row with IsDeleted false. It is
            // later written into Update_Capacity.
            int MaxCapaccity = 0;
            TableLogRequest table = new TableLogRequest();
            User user = new User();
            MobileUserDetails Muser = new MobileUserDetails();

            SeatingGroup sg = new SeatingGroup();

            // Stays empty until the stored procedure returns a row. The not-found and exception
            // messages can therefore be looked up with an empty language id.
            string Languageid = string.Empty;
            int userId = 0;


            try
            {

                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                  
                    // Resolves the logged-in user name under the given parent to a user row. Only
                    // the first row returned is used.
                    var result1 = entities.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(result1, null))
                    {
                        Languageid = GetUserLanguage(Convert.ToInt32(result1.UserId), Convert.ToBoolean(result1.IsSubUser));
                        // A sub-user acts for its parent, so table and guest queries filter by
                        // Parent_UserId. For example, UserId 12 with Parent_UserId 5 gives userId
                        // 5, while the language is still looked up with 12 and IsSubUser true.
                        if (result1.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(result1.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(result1.UserId);
                        }


                        // EmployeeName is filled only for a positive UserId. Otherwise the table
                        // logs carry an empty employee name.
                        if (result1.UserId > 0)
                        {
                            EmployeeName = getEmployeeFirstNameById(entities, result1.UserId ?? 0, result1.IsSubUser ?? false);
                        }


                        // Release path: the table must belong to the resolved owner and must also
                        // have been created by LoggedInUserName.
                        if (IsClear == false)
                        {
                            var mobileTableDetails = entities.TableDetails.Where(x => x.UserId == userId && x.CreatedBy == LoggedInUserName && x.Id == TableId).FirstOrDefault();
                            if (mobileTableDetails == null)
                            {
                                result.Message = GenericHandler.GetResourceValue("Tableidnotfound", Languageid);
                                result.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                result.Status = GenericHandler.GetResourceValue("Failed", Languageid);
                                return result;
                            }
                            else
                            {
                                ErrorLogging.LogInfo("----------------Release Guest Details-------------------------------");
                                // Open guests are those with neither IsRelease nor IsPayForItem
                                // set. The clear path uses the same filter.
                                var guestDetailsList = entities.GuestDetails.Where(x => x.TableId == TableId && x.IsRelease == false && x.IsPayForItem == false).ToList();
                                ErrorLogging.LogInfo("Null Check Value -----" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(guestDetailsList));
                                // ToList returns an empty list rather than null, so the count
                                // check is what skips the loop.
                                if (guestDetailsList != null && guestDetailsList.Count > 0)
                                {
                                    ErrorLogging.LogInfo("------------------Guest Detail Start 1--------------------------");
                                    // Each guest is marked released, active, unflagged and
                                    // paid-for, and is saved on its own. The serialized log after
                                    // each save dumps the whole list, including guests not yet
                                    // updated.
                                    foreach (var item in guestDetailsList)
                                    {
                                        ErrorLogging.LogInfo("-------------------Loop run----------------------------");

                                        item.IsDeleted = false;
                                        ErrorLogging.LogInfo("----------------IsDeleted False update-------------------------------");
                                        item.ModifiedDate = DateTime.UtcNow;
                                        item.IsRelease = true;

                                        ErrorLogging.LogInfo("----------------IsRelease true update-------------------------------");
                                        item.IsActive = true;
                                        item.IsFlag = false;
                                        ErrorLogging.LogInfo("----------------IS flag update-------------------------------");
                                        item.IsPayForItem = true;

                                        entities.SaveChanges();
                                        ErrorLogging.LogInfo("----------------Data Update Sucessfully-------------------------------");
                                        ErrorLogging.LogInfo("Check Guest data Update Value -----" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(guestDetailsList));
                                    }
                                }


                                // This lookup matches on Id and IsDeleted only, not on owner. If
                                // the table is soft-deleted, IsFullPaid is not reset and
                                // MaxCapaccity stays 0.
                                var mobileTableDetails1 = entities.TableDetails.Where(x => x.Id == TableId && x.IsDeleted==false).FirstOrDefault();
                                if (mobileTableDetails1 != null)
                                {
                                    mobileTableDetails1.IsFullPaid = false;
                                    MaxCapaccity = mobileTableDetails1.Capacity;
                                    entities.SaveChanges();
                                }


                                // MobileItemsDetails stores the guest id as a string, so each
                                // numeric guest Id is converted before matching.
                                String guestId = string.Empty;
                                foreach (var GetGuestId in guestDetailsList)
                                {
                                    guestId = Convert.ToString(GetGuestId.Id);
                                    // Items of the guests just released are reactivated and
                                    // unflagged. Each item is saved separately.
                                    var mobileItems = entities.MobileItemsDetails.Where(x => x.GuestId == guestId).ToList();
                                    if (mobileItems != null)
                                    {
                                        foreach (var mobileItems1 in mobileItems)
                                        {
                                            mobileItems1.IsActive = true;
                                            mobileItems1.IsFlag = false;
                                            mobileItems1.ModifiedDate = DateTime.UtcNow;
                                            entities.SaveChanges();
                                        }
                                    }
                                }
                             
                            }



                            // Update_Capacity takes MaxCapaccity. For example, a live table with
                            // Capacity 4 gets 4, and a soft-deleted one gets 0.
                            var doubleTableDetails = entities.TableDetails.Where(x => x.Id == TableId).FirstOrDefault();
                            if (doubleTableDetails != null)
                            {
                                doubleTableDetails.Update_Capacity = MaxCapaccity;
                                entities.SaveChanges();
                            }
                          

                            // A table in a seating group is soft-deleted (IsDeleted true) and gets
                            // no new guest rows. Any other table is reseeded from its capacity.
                            // The re-query returns the row already tracked by this context.
                            if (doubleTableDetails.SeatingGroupId != null)
                            {
                                var sg1 = entities.TableDetails.Where(x => x.Id == TableId).FirstOrDefault();
                                if (sg1 != null)
                                {

                                    sg1.IsDeleted = true;

                                    entities.SaveChanges();
                                }
                            }
                            else
                            {
                                // Runs capacity + 1 times: index 0 is the "Whole Table" row, and
                                // indexes 1 to N become "Guest 1" to "Guest N". For example,
                                // Capacity 4 gives five rows, and Capacity 0 gives only the
                                // whole-table row.
                                int capacity = Convert.ToInt32(doubleTableDetails.Capacity);
                                for (int i = 0; i <= capacity; i++)
                                {
                                    if (i == 0)
                                    {
                                        guestDetails.GuestName = "Whole Table";
                                        guestDetails.IsWholeTable = true;
                                    }
                                    else
                                    {
                                        guestDetails.GuestName = "Guest " + i;
                                        guestDetails.IsWholeTable = false;
                                    }



                                    // New rows start with InvoiceId 0 and with IsRelease, IsFlag
                                    // and IsPayForItem false. That makes them match the open-guest
                                    // filter the next time this table is released or cleared.
                                    guestDetails.CreatedDate = DateTime.UtcNow;
                                    guestDetails.ModifiedDate = DateTime.UtcNow;
                                    guestDetails.ModifiedBy = userId;
                                    guestDetails.CreatedBy = userId;
                                    guestDetails.IsActive = true;
                                    guestDetails.IsDeleted = false;
                                    guestDetails.InvoiceId = 0;
                                    guestDetails.TableId = TableId;
                                
                                    guestDetails.IsRelease = false;
                                    guestDetails.IsFlag = false;
                                    guestDetails.IsPayForItem = false;

                                    entities.GuestDetails.Add(guestDetails);
                                    entities.SaveChanges();
                                }

                                



                            }


                            // Builds the response from every released guest of this table. That
                            // includes the guests released just now and any released by earlier
                            // calls.
                            var guestDetailsList1 = entities.GuestDetails.Where(x => x.TableId == TableId && x.IsRelease == true).ToList();

                            if (guestDetailsList1 != null)
                            {
                                // Each released guest is mapped to GuestData. Its items are
                                // fetched by GetItemDetailsByGuestRelease with the invoice id
                                // (null becomes 0) and the guest id as a string, which means one
                                // call per guest.
                                list = guestDetailsList1.Select(guest => new GuestData
                                {
                                    GuestName = guest.GuestName,
                                    GuestId = guest.Id,
                                    InvoiceId = guest.InvoiceId ?? 0,
                                    IsWholeTable = guest.IsWholeTable,
                                    Items = GetItemDetailsByGuestRelease(guest.InvoiceId ?? 0,guest.Id.ToString()),
                                }).ToList();


                                data.GuestDetail = list.ToList();
                                result.ResponseData = data;

                                // The owner's user rows are copied field by field into
                                // UserTableData and placed on data1.
                                var getUser = entities.User.Where(x => x.UserId == userId).ToList();

                                if (getUser != null)
                                {
                                    list1 = getUser.Select(e => new UserTableData
                                    {
                                        UserId = e.UserId,
                                        FirstName = e.FirstName,
                                        LastName = e.LastName,
                                        Address = e.Address,
                                        EmailId = e.EmailId,
                                        CreatedOn = e.CreatedOn,
                                        ModifiedOn = e.ModifiedOn,
                                        CreditMerchantID = e.CreditMerchantID,
                                        CreditTerminalID = e.CreditTerminalID,
                                        DebitMerchantID = e.DebitMerchantID,
                                        DebitTerminalID = e.DebitTerminalID,
                                        MiddleName = e.MiddleName,
                                        CountryCode=e.CountryCode,
                                    }).ToList();
                                    data1.Usertabledata = list1.ToList();
                                }





                                // After a payment, two log entries are written through the same
                                // TableLogRequest object: PaymentComplete first, then ClearTable.
                                // Without a payment, only ClearTable is logged. Both cases set
                                // IsRelease true.
                                if (IsPaymentDone == true)
                                {
                                    table.APIName = "ReleaseTableOrderDetails";
                                    table.EmployeeName = EmployeeName;
                                    table.TableId = TableId;
                                    table.TableName = doubleTableDetails.TableName;
                                    table.ActionId = MobileAppStaticValue.PaymentComplete;
                                    table.IsRelease = true;
                                    table.TableLogId = TableId;
                                    TableLogs.SetLog(table);
                                    table.APIName = "ReleaseTableOrderDetails";
                                    table.EmployeeName = EmployeeName;
                                    table.TableId = TableId;
                                    table.TableName = doubleTableDetails.TableName;
                                    table.ActionId = MobileAppStaticValue.ClearTable;
                                    table.IsRelease = true;
                                    table.TableLogId = TableId;
                                    TableLogs.SetLog(table);
                                    table.ActionId = MobileAppStaticValue.ClearTable;
                                    
                                }
                                else
                                {
                                    table.APIName = "ReleaseTableOrderDetails";
                                    table.EmployeeName = EmployeeName;
                                    table.TableId = TableId;
                                    table.TableName = doubleTableDetails.TableName;
                                    table.ActionId = MobileAppStaticValue.ClearTable;
                                    table.IsRelease = true;
                                    table.TableLogId = TableId;

                                    TableLogs.SetLog(table);

                                }






                                ReleaseTableOrderDetailResponse releaseTableOrderDetailResponse = new ReleaseTableOrderDetailResponse();

                                // Success on the release path, reported with the localized
                                // "Releasetablesuccessfully" message.
                                result.Message = GenericHandler.GetResourceValue("Releasetablesuccessfully", Languageid);
                                result.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                result.Status = GenericHandler.GetResourceValue("Success", Languageid);

                                return result;
                            }
                            else
                            {
                                result.Message = GenericHandler.GetResourceValue("TableNotRelease", Languageid);
                                result.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                result.Status = GenericHandler.GetResourceValue("Failed", Languageid);

                                return result;
                            }
                        }
                        else
                        {
                            // Clear path: the table must belong to the resolved owner, but it need
                            // not have been created by the caller.
                            var merchantTableDetails = entities.TableDetails.Where(x => x.UserId == userId && x.Id == TableId).FirstOrDefault();
                            if (merchantTableDetails == null)
                            {
                                result.Message = GenericHandler.GetResourceValue("Tableidnotfound", Languageid);
                                result.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                result.Status = GenericHandler.GetResourceValue("Failed", Languageid);
                                return result;
                            }

                            // Releases open guests the same way as the release path. This path
                            // neither reactivates their items nor checks for a seating group.
                            var guestDetailsList = entities.GuestDetails.Where(x => x.TableId == TableId && x.IsRelease == false && x.IsPayForItem==false).ToList();
                            if (guestDetailsList != null && guestDetailsList.Count > 0)
                            {
                                ErrorLogging.LogInfo("------------------Guest Detail Start 1--------------------------");
                                foreach (var item in guestDetailsList)
                                {
                                    ErrorLogging.LogInfo("-------------------Loop run----------------------------");

                                    item.IsDeleted = false;
                                    ErrorLogging.LogInfo("----------------IsDeleted False update-------------------------------");
                                    item.ModifiedDate = DateTime.UtcNow;
                                    item.IsRelease = true;

                                    ErrorLogging.LogInfo("----------------IsRelease true update-------------------------------");
                                    item.IsActive = true;
                                    item.IsFlag = false;
                                    ErrorLogging.LogInfo("----------------IS flag update-------------------------------");
                                    item.IsPayForItem = true;

                                    entities.SaveChanges();
                                    ErrorLogging.LogInfo("----------------Data Update Sucessfully-------------------------------");
                                    ErrorLogging.LogInfo("Check Guest data Update Value -----" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(guestDetailsList));
                                }
                            }


                            // The table must also not be soft-deleted. If it is, nothing is reset,
                            // seeded or logged, yet the success response below is still returned.
                            var mobileTableDetails1 = entities.TableDetails.Where(x => x.UserId == userId && x.Id == TableId && x.IsDeleted == false).FirstOrDefault();
                            if (mobileTableDetails1 != null)
                            {
                                // Clearing restores Update_Capacity to the full Capacity and
                                // unassigns the table before the guest rows are reseeded.
                                mobileTableDetails1.IsFullPaid = false;
                                mobileTableDetails1.Update_Capacity = mobileTableDetails1.Capacity;
                                mobileTableDetails1.IsAssigned = false;
                                mobileTableDetails1.AssignedTo = null;
                                entities.SaveChanges();
                                // Seeds capacity + 1 guest rows, the same way as the release path.
                                int capacity = Convert.ToInt32(mobileTableDetails1.Capacity);
                                for (int i = 0; i <= capacity; i++)
                                {
                                    if (i == 0)
                                    {
                                        guestDetails.GuestName = "Whole Table";
                                        guestDetails.IsWholeTable = true;
                                    }
                                    else
                                    {
                                        guestDetails.GuestName = "Guest " + i;
                                        guestDetails.IsWholeTable = false;
                                    }



                                    guestDetails.CreatedDate = DateTime.UtcNow;
                                    guestDetails.ModifiedDate = DateTime.UtcNow;
                                    guestDetails.ModifiedBy = userId;
                                    guestDetails.CreatedBy = userId;
                                    guestDetails.IsActive = true;
                                    guestDetails.IsDeleted = false;
                                    guestDetails.InvoiceId = 0;
                                    guestDetails.TableId = TableId;

                                    guestDetails.IsRelease = false;
                                    guestDetails.IsFlag = false;
                                    guestDetails.IsPayForItem = false;

                                    entities.GuestDetails.Add(guestDetails);
                                    entities.SaveChanges();
                                }

                                mobileTableDetails1.IsFullPaid = false;
                                MaxCapaccity = mobileTableDetails1.Capacity;
                                entities.SaveChanges();

                                // A clear is logged as ClearTable with IsRelease false, which sets
                                // it apart from the ClearTable entries of the release path.
                                table.APIName = "ReleaseTableOrderDetails";
                                table.EmployeeName = EmployeeName;
                                table.TableId = TableId;
                                table.TableName = mobileTableDetails1.TableName;
                                table.ActionId = MobileAppStaticValue.ClearTable;
                                table.IsRelease = false;
                                table.TableLogId = TableId;
                                TableLogs.SetLog(table);
                            }


                            // Reported as success whenever the table row exists for the owner,
                            // whether or not a live row was reset.
                            result.Message = GenericHandler.GetResourceValue("ClearTableSucessfully", Languageid);
                            result.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            result.Status = GenericHandler.GetResourceValue("Success", Languageid);
                            return result;
                        }
                     
                    }
                    else
                    {
                        // No row came back from the stored procedure, so Languageid is still empty
                        // for this lookup.
                        result.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", Languageid);
                        result.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        result.Status = GenericHandler.GetResourceValue("Failed", Languageid);
                        return result;
                    }

                }
            }

            catch (Exception ex)
            {
                // Any exception yields the TableDetailsNotFound message with a status taken from
                // the MessageLog.Failed enum name. Every SaveChanges above commits on its own,
                // with no enclosing transaction, so updates made before the exception remain.
                result.Message = GenericHandler.GetResourceValue("TableDetailsNotFound", Languageid);
                result.Status = MessageLog.Failed.ToString();
                result.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }

            // Reached only after an exception has been caught. Every other path returns inside the
            // try block.
            return result;

        }
        #endregion



        /// <summary>
        /// Uses the caller's context and leaves its disposal to the caller. A ParentUserId of zero
        /// or less skips the lookup and returns the response with default field values. Exceptions
        /// are swallowed, and the response is returned as filled so far.
        /// </summary>
        public MerchantSignatureStatusResponse GetMerchantSignatureStatus(MobileApp_Entities db, int ParentUserId)
        {
            MerchantSignatureStatusResponse obj = new MerchantSignatureStatusResponse();
            try
            {
                if (ParentUserId > 0)
                {
                    // The first signature-status row for the parent decides the result. A found
                    // row means IsMerchantSignatureSet is true, and the display flag is copied
                    // from that row.
                    var data = db.MerchantSignatureStatus.Where(x => x.ParentUserId == ParentUserId).FirstOrDefault();
                    if(data != null)
                    {
                        obj.IsSignatureScreenDisplay = data.IsSignatureScreenDisplay;
                        obj.IsMerchantSignatureSet = true;
                        obj.MerchantSignatureStatusId = data.Id;
                    }
                    else
                    {
                        obj.IsSignatureScreenDisplay = false;
                        obj.IsMerchantSignatureSet = false;
                        obj.MerchantSignatureStatusId = data.Id;
                    }
                    

                }
            }
            catch (Exception)
            {
            }

           
          
            // Returns obj in every case, including after a swallowed exception.
            return obj;
        }


    }
}
