/*
 * Creates or edits a cash-tracking register owned by a merchant account and returns its stored
 * fields in an AddRegisterResponse, with messages in the caller's language. AddUpdateRegister
 * first resolves the caller to the owning account. It then takes the add path when RegisterId is 0
 * and the update path when it is positive. Both paths first reject duplicates among the owner's
 * active, undeleted registers: a device MAC address, an employee who already holds a register, a
 * second house register, or a repeated register name. They then write the register and move open
 * payment and cash records onto it. All writes share one MobileApp_Entities context through many
 * separate SaveChanges calls, and any exception is logged and turned into a failed response
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Dynamic;
using System.Linq;
using ZendeskApp;
using MobileApp.Model.CashTrackingModel;
using MobileApp.Utility;
using static MobileApp.Utility.MobileAppStaticValue;
namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        /// <summary>
        /// StatusCode ends as statusCodeSuccess or statusCodeFailed. The MAC address, employee and
        /// house checks return at once; the name clash and register-not-found cases fall through to
        /// the shared mapping at the end.
        /// </summary>
        public AddRegisterResponse AddUpdateRegister(AddRegisterRequest registerRequest)
        {
            AddRegisterResponse response = new AddRegisterResponse();
            // Holds the register fields copied out at the end; it becomes ResponseData.
            CTRegisterResponse ctRegisterResponse = new CTRegisterResponse();            
            // Starts as a new entity for the add path. The update path replaces it with the loaded
            // entity, so the shared mapping at the end reads whichever register was written.
            AddRegister objAddRegister = new AddRegister();
            // Language code for every resource message. It stays "US" when the caller lookup
            // doesn't run or an exception is raised before it, so the catch block still has a
            // language to use.
            string userLanguage = "US";
            // Becomes the owning account id. It scopes every register, permission, payment and
            // employee query below.
            int userId = 0;
            // Passed to usp_GetTransactionTotal. It is set true only when the request's UserId
            // differs from the owner id.
            bool isEmployee = false;
            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    // Looks up the caller by login name and parent id; only the first returned row
                    // is used.
                    var checkUser = entities.usp_MultipleMobileMerchantIdByEmailId(registerRequest.LoggedInUserName,registerRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(checkUser, null))
                    {
                        // The language comes from the caller's own id and sub-user flag, not from
                        // the owner id.
                        userLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(checkUser.UserId), Convert.ToBoolean(checkUser.IsSubUser));
                    }
                    // A sub-user acts for its parent, so its Parent_UserId becomes the owner id; a
                    // main user is its own owner. For example, sub-user 57 with Parent_UserId 12
                    // gives userId 12, so every duplicate check compares against account 12's
                    // registers.
                    if (checkUser.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(checkUser.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(checkUser.UserId);
                    }

                    // RegisterId 0 means create and a positive id means edit that register. A
                    // negative id matches neither branch.
                    if (registerRequest.RegisterId == 0)
                    {   
                        // Device check. MAC addresses are trimmed and lower-cased before
                        // comparison, so " AA:BB " and "aa:bb" count as the same device. Only this
                        // owner's active, undeleted registers are searched.
                        if (entities.AddRegister.Any(x => x.MacAddress.Trim().ToLower() == registerRequest.MacAddress.Trim().ToLower() && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false))
                        {
                            // Failed responses take Message and Status from resources in the
                            // caller's language and set StatusCode to statusCodeFailed.
                            response.Message = GenericHandler.GetResourceValue("MacAddressExists", userLanguage);
                            response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                        else if (entities.AddRegister.Any(x => x.AssignTo == MobileAppStaticValue.AssignToEmployee && x.UserId == registerRequest.UserId && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false))
                        {
                            response.Message = GenericHandler.GetResourceValue("AlreadyRegisterExists", userLanguage);
                            response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }

                        
                        // House assignment is compared case-sensitively here. The employee test
                        // further down lower-cases AssignTo first and uses a different constant.
                        if (registerRequest.AssignTo == MobileAppStaticValue.AssignToHouse)
                        {
                            // Only one active house register with UserId 0 is allowed per owner.
                            if (entities.AddRegister.Any(x => x.AssignTo == MobileAppStaticValue.AssignToHouse && x.UserId == 0 && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false))
                            {
                                response.Message = GenericHandler.GetResourceValue("HouseRegisterExists", userLanguage);
                                response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                        }
                        // Register names are unique per owner, using the same trimmed, lower-cased
                        // comparison. This failure doesn't return; it skips the insert and
                        // continues to the response mapping below.
                        if (entities.AddRegister.Any(x => x.CT_UserName.Trim().ToLower() == registerRequest.RegisterName.Trim().ToLower() && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false))
                        {
                            response.Message = GenericHandler.GetResourceValue("RegisterExists", userLanguage);
                            response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                        else
                        {
                            // Copies the request fields. MerchantId and CreatedBy come from the
                            // caller row and ParentUserId from the resolved owner. A new register
                            // is always active, whatever the request says.
                            objAddRegister.CT_UserName = registerRequest.RegisterName;
                            objAddRegister.DeviceName = registerRequest.DeviceName;
                            objAddRegister.AssignTo= registerRequest.AssignTo;
                            objAddRegister.MacAddress = registerRequest.MacAddress;
                            objAddRegister.MerchantId = checkUser.MerchantId;
                            objAddRegister.TotalCash = registerRequest.TotalCash;
                            objAddRegister.CreatedBy = checkUser.UserId;
                            // Both timestamps use UTC and are equal on creation.
                            objAddRegister.CreatedDate = DateTime.UtcNow;
                            objAddRegister.ModifiedDate = DateTime.UtcNow;
                            objAddRegister.UserId = registerRequest.UserId;
                            objAddRegister.ParentUserId = userId;
                            objAddRegister.RoleId = registerRequest.RoleId;
                            objAddRegister.RoleName = registerRequest.RoleName;
                            objAddRegister.IsActive = true;
                            objAddRegister.IsDeleted = registerRequest.IsDeleted;
                            objAddRegister.isEmployeeAllowedToCashDrawer = registerRequest.isEmployeeAllowedToCashDrawer;
                            objAddRegister.isEmployeeAllowedToCashInOut = registerRequest.isEmployeeAllowedToCashInOut;
                            objAddRegister.IsTPT = registerRequest.IsTPT;
                            objAddRegister.IsBluetooth = registerRequest.IsBluetooth;
                            objAddRegister.IsMerchantAssignHouse = registerRequest.IsMerchantAssignHouse;
                            entities.AddRegister.Add(objAddRegister);
                            // Saving here, before the assignment work, inserts the register so its
                            // CT_UserId can be read when linking house employees below.
                            entities.SaveChanges();

                            if (!string.IsNullOrEmpty(registerRequest.AssignTo))
                            {
                                // Employee branch. AssignTo is lower-cased and compared to
                                // MobileAppStaticValue.employee.
                                if (registerRequest.AssignTo.ToLower().Equals(MobileAppStaticValue.employee))
                                {
                                    // When a role is given, every cash-management permission row
                                    // of that role under this owner is switched on. Each row is
                                    // saved as it changes.
                                    if (registerRequest.RoleId > 0)
                                    {
                                        var enableCashMenu = entities.RolePermission.Where(x => x.ModuleGroupID == MobileAppStaticValue.CashManagement && x.RoleID == registerRequest.RoleId && x.UserId != 0 && x.UserId == userId).ToList();
                                        if (enableCashMenu != null && enableCashMenu.Count > 0)
                                        {
                                            foreach (var item in enableCashMenu)
                                            {
                                                item.IsAllow = true;
                                                entities.SaveChanges();
                                            }
                                            ctRegisterResponse.isEmployeeAllowedToCashDrawer = true;
                                            ctRegisterResponse.isEmployeeAllowedToCashInOut = true;
                                        }

                                    }
                                    // isEmployee is true when the register is for someone other
                                    // than the owner. It tells usp_GetTransactionTotal whose sales
                                    // to total.
                                    if (registerRequest.UserId != userId)
                                    { isEmployee = true; }

                                    // Every transaction of the assigned user with a positive cash,
                                    // check or tip total is marked as submitted with RegisterId 0.
                                    // That money is then counted as handled before the new
                                    // register starts.
                                    var result = entities.usp_GetTransactionTotal(registerRequest.UserId, isEmployee, userId, true).Where(x => x.TotalCash > 0 || x.TotalCheck > 0 || x.TotalTip > 0).ToList();
                                    if (result != null && result.Count > 0)
                                    {
                                        foreach (var objInvoiceData in result)
                                        {
                                            // Payment rows are matched on both OrderNumber and
                                            // ReceiptNumber; a transaction with no matching row is
                                            // skipped.
                                            MobilePaymentDetail objData = entities.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();
                                            if (objData != null)
                                            {
                                                objData.IsSubmittedToRegister = true;
                                                objData.RegisterId = 0;
                                                entities.SaveChanges();
                                            }
                                        }
                                    }
                                }
                                // House branch. Each listed id that matches an active employee
                                // sub-user of this owner has its RegisterId pointed at the new
                                // register; ids with no matching row are ignored.
                                if (registerRequest.AssignTo.Equals(MobileAppStaticValue.AssignToHouse))
                                {
                                    if (registerRequest.EmployeeIds != null && registerRequest.EmployeeIds.Count > 0)
                                    {
                                        foreach (var empId in registerRequest.EmployeeIds)
                                        {
                                            MobileUserDetails objUserRegister = entities.MobileUserDetails.Where(x => x.SubUserId == empId && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == userId).FirstOrDefault();
                                            if (objUserRegister != null)
                                            {
                                                // CT_UserId is read after the insert above has been
                                                // saved.
                                                objUserRegister.RegisterId = objAddRegister.CT_UserId;
                                                entities.SaveChanges();
                                            }

                                        }
                                    }
                                    // Finds owner-scoped users whose takings sit on an unassigned
                                    // house register with house use allowed and any positive
                                    // total. The projection keeps only UserId and IsSubUser for
                                    // the loop below.
                                    var empTotalCash = entities.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsHouseRegister == 1 && x.IsAssigned == 0 && x.IsAllowHouse == 1 && (x.TotalCash > 0 || x.TotalCheck > 0 || x.TotalTip > 0)).Select(x => new { UserId = x.UserId, IsSubUser = x.IsSubUser }).ToList();

                                    if (empTotalCash != null && empTotalCash.Count > 0)
                                    {
                                        foreach (var item in empTotalCash)
                                        {
                                            // IsSubUser becomes the employee flag for
                                            // usp_GetTransactionTotal. Each positive transaction
                                            // of that user is marked submitted with RegisterId 0,
                                            // as in the employee branch.
                                            bool IsSubUser = Convert.ToBoolean(item.IsSubUser);
                                            var result = entities.usp_GetTransactionTotal(item.UserId, IsSubUser, userId, true).Where(x => x.TotalCash > 0 || x.TotalCheck > 0 || x.TotalTip > 0).ToList();
                                            if (result != null && result.Count > 0)
                                            {
                                                foreach (var objInvoiceData in result)
                                                {
                                                    MobilePaymentDetail objData = entities.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();
                                                    if (objData != null)
                                                    {
                                                        objData.IsSubmittedToRegister = true;
                                                        objData.RegisterId = 0;
                                                        entities.SaveChanges();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Success is reported only after all the assignment work above has
                            // been saved.
                            response.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Message = GenericHandler.GetResourceValue("RegisterAdded", userLanguage);
                        }
                    }
                    else if (registerRequest.RegisterId > 0)
                    {
                        // The update path repeats the add checks, but each one excludes the
                        // register being edited (CT_UserId != RegisterId). Keeping the register's
                        // own MAC address, name or house slot is therefore not a conflict.
                        if (entities.AddRegister.Any(x => x.MacAddress.Trim().ToLower() == registerRequest.MacAddress.Trim().ToLower() && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false && x.CT_UserId != registerRequest.RegisterId))
                        {
                            response.Message = GenericHandler.GetResourceValue("MacAddressExists", userLanguage);
                            response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return response;
                        }
                        else if (entities.AddRegister.Any(x => x.AssignTo == MobileAppStaticValue.AssignToEmployee && x.UserId == registerRequest.UserId && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false && x.CT_UserId != registerRequest.RegisterId))
                        {
                             response.Message = GenericHandler.GetResourceValue("AlreadyRegisterExists", userLanguage);
                             response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                             response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                             return response;
                        }

                        if (registerRequest.AssignTo.Equals(MobileAppStaticValue.AssignToHouse))
                        {
                            if (entities.AddRegister.Any(x => x.AssignTo == MobileAppStaticValue.AssignToHouse && x.UserId == 0 && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false && x.CT_UserId != registerRequest.RegisterId))
                            {
                                response.Message = GenericHandler.GetResourceValue("HouseRegisterExists", userLanguage);
                                response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                        }
                        if (entities.AddRegister.Any(x => x.CT_UserName.Trim().ToLower() == registerRequest.RegisterName.Trim().ToLower() && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false && x.CT_UserId != registerRequest.RegisterId))
                        {
                            response.Message = GenericHandler.GetResourceValue("RegisterExists", userLanguage);
                            response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                        else
                        {
                            // The register must belong to this owner. IsActive and IsDeleted
                            // aren't filtered, so an inactive register can still be edited. When
                            // no row is found the result is RegisterNotFound.
                            var objRegisterData = entities.AddRegister.Where(x => x.CT_UserId == registerRequest.RegisterId && x.ParentUserId == userId).FirstOrDefault();
                            if (objRegisterData != null)
                            {
                                if (registerRequest.UserId != userId)
                                { isEmployee = true; }

                                // Totals are taken for objRegisterData.UserId, the register's user
                                // before this edit, because UserId is only overwritten further
                                // down. isEmployee, however, is derived from the request's UserId.
                                var result = entities.usp_GetTransactionTotal(objRegisterData.UserId, isEmployee, userId, true).Where(x => x.TotalCash > 0 || x.TotalCheck > 0 || x.TotalTip > 0).ToList();

                                double totalTips = 0;
                                double totalCashes = 0;
                                double totalChecks = 0;
                                int totalNoOfChecks = 0;

                                // For each matched payment row, the four totals are summed and the
                                // row is marked submitted and linked to this register. For
                                // example, transactions with TotalCash 40 and 25.50 give
                                // totalCashes 65.50. A transaction with no matching payment row
                                // adds nothing.
                                if (result != null && result.Count > 0)
                                {
                                    foreach (var objInvoiceData in result)
                                    { 
                                        MobilePaymentDetail objData = entities.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();
                                        if (objData != null)
                                        {
                                            totalTips = totalTips + Convert.ToDouble(objInvoiceData.TotalTip);
                                            totalCashes = totalCashes + Convert.ToDouble(objInvoiceData.TotalCash);
                                            totalChecks = totalChecks + Convert.ToDouble(objInvoiceData.TotalCheck);
                                            totalNoOfChecks = totalNoOfChecks + Convert.ToInt32(objInvoiceData.NoOfChecks);
                                            objData.IsSubmittedToRegister = true;
                                            objData.RegisterId = registerRequest.RegisterId;
                                            entities.SaveChanges();
                                        }
                                    }
                                }

                                // Open records on this register (not a cash-out, not the cash-in
                                // reason, not new, active and undeleted) are moved to the incoming
                                // user through CashSaleUserId. Each record is saved separately.
                                var registerData = entities.CashRegisterRecords.Where(x => x.CT_UserId == registerRequest.RegisterId && x.ParentUserId == userId && x.IsCashOut == false && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false && x.isActive == true && x.isDeleted == false).ToList();
                                if (registerData != null && registerData.Count>0)
                                {
                                    foreach (CashRegisterRecords cashRegister in registerData)
                                    {
                                        cashRegister.CashSaleUserId = registerRequest.UserId;
                                        cashRegister.ModifiedDate = DateTime.UtcNow;
                                        entities.SaveChanges();
                                    }
                                }

                                #region CashIn objCashRegisterRecord

                                // A cash-in record is always added once the register is found. Its
                                // CashInAmount is totalCashes, which is 0 when nothing was
                                // collected, and every denomination flag starts false.
                                CashRegisterRecords objCashRegisterRecord = new CashRegisterRecords();
                                objCashRegisterRecord.IsCashOut = false;
                                objCashRegisterRecord.OtherCashAmount = 0;
                                objCashRegisterRecord.CashInAmount = totalCashes;
                                objCashRegisterRecord.CashOutAmount = 0;
                                // The reason text is "Cash In" followed by the CashBy constant.
                                objCashRegisterRecord.Reason = "Cash In" + MobileAppStaticValue.CashBy;
                                objCashRegisterRecord.CT_UserId = registerRequest.RegisterId;
                                objCashRegisterRecord.isSelected_dollar_100 = false;
                                objCashRegisterRecord.isSelected_dollar_50 = false;
                                objCashRegisterRecord.isSelected_dollar_20 = false;
                                objCashRegisterRecord.isSelected_dollar_10 = false;
                                objCashRegisterRecord.isSelected_dollar_5 = false;
                                objCashRegisterRecord.isSelected_dollar_2 = false;
                                objCashRegisterRecord.isSelected_dollar_1 = false;
                                objCashRegisterRecord.isSelected_coin_50c = false;
                                objCashRegisterRecord.isSelected_coin_25c = false;
                                objCashRegisterRecord.isSelected_coin_10c = false;
                                objCashRegisterRecord.isSelected_coin_5c = false;
                                objCashRegisterRecord.isSelected_coin_1c = false;
                                objCashRegisterRecord.isPastCount = false;
                                objCashRegisterRecord.CreatedBy = checkUser.UserId;
                                objCashRegisterRecord.CreatedDate = DateTime.UtcNow;
                                objCashRegisterRecord.ModifiedDate = DateTime.UtcNow;
                                objCashRegisterRecord.isActive = true;
                                objCashRegisterRecord.isDeleted = false;
                                objCashRegisterRecord.isRegisterNew = false;
                                // The owner is recorded as the cash-drawer permission holder and
                                // the incoming user as the sale user.
                                objCashRegisterRecord.CashDrawerPermissionUserId = userId;
                                objCashRegisterRecord.CashSaleUserId = registerRequest.UserId;
                                objCashRegisterRecord.ParentUserId = userId;

                                entities.CashRegisterRecords.Add(objCashRegisterRecord);
                                entities.SaveChanges();
                                #endregion

                                // Reads the stored AssignTo before it is replaced below. If the
                                // register was a house register, every active employee linked to
                                // it is unlinked (RegisterId 0). The relinking further down must
                                // stay after this step, or the new links would be cleared.
                                if (objRegisterData.AssignTo.Equals(MobileAppStaticValue.AssignToHouse))
                    {
                        var empData = entities.MobileUserDetails.Where(x => x.RegisterId == objRegisterData.CT_UserId && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == userId).ToList();
                        if (empData != null && empData.Count > 0)
                        {
                            foreach (var item in empData)
                            {
                                item.RegisterId = 0;
                                entities.SaveChanges();
                            }
                        }
                    }

                                if (!string.IsNullOrEmpty(registerRequest.AssignTo))
                                {
                                    if (registerRequest.AssignTo.ToLower().Equals(MobileAppStaticValue.employee))
                                    {
                                        if (registerRequest.RoleId > 0)
                                        {
                                            // Unlike the add path, the permission update here
                                            // leaves the ConfigureCashDenomination module
                                            // unchanged.
                                            var enableCashMenu = entities.RolePermission.Where(x => x.ModuleGroupID == MobileAppStaticValue.CashManagement && x.ModuleID != MobileAppStaticValue.ConfigureCashDenomination && x.RoleID == registerRequest.RoleId && x.UserId != 0 && x.UserId == userId).ToList();
                                            if (enableCashMenu != null && enableCashMenu.Count > 0)
                                            {
                                                foreach (var item in enableCashMenu)
                                                {
                                                    item.IsAllow = true;
                                                    entities.SaveChanges();
                                                }
                                                // These flags are set on the entity itself. The
                                                // field copy below doesn't touch them, so they are
                                                // saved with it; this path never takes them from the
                                                // request.
                                                objRegisterData.isEmployeeAllowedToCashDrawer = true;
                                                objRegisterData.isEmployeeAllowedToCashInOut = true;
                                            }
                                        }
                                    }
                                }
                                // Overwrites the register with the request values. MerchantId
                                // keeps its stored value and CreatedBy and CreatedDate are left
                                // alone. IsActive comes from the request, so an edit can
                                // deactivate a register.
                                objRegisterData.CT_UserName = registerRequest.RegisterName;
                                objRegisterData.DeviceName = registerRequest.DeviceName;
                                objRegisterData.AssignTo = registerRequest.AssignTo;
                                objRegisterData.MacAddress = registerRequest.MacAddress;
                                objRegisterData.MerchantId = objRegisterData.MerchantId;
                                objRegisterData.TotalCash = registerRequest.TotalCash;
                                objRegisterData.ModifiedBy = checkUser.UserId;
                                objRegisterData.ModifiedDate = DateTime.UtcNow;
                                objRegisterData.UserId = registerRequest.UserId;
                                objRegisterData.ParentUserId = userId;
                                objRegisterData.RoleId = registerRequest.RoleId;
                                objRegisterData.RoleName = registerRequest.RoleName;
                                objRegisterData.IsActive = registerRequest.IsActive;
                                objRegisterData.IsDeleted = registerRequest.IsDeleted;
                                objRegisterData.IsTPT = registerRequest.IsTPT;
                                objRegisterData.IsBluetooth = registerRequest.IsBluetooth;
                                objRegisterData.IsMerchantAssignHouse = registerRequest.IsMerchantAssignHouse;
                                entities.SaveChanges();

                                // Relinks the listed employees to this register after the
                                // unlinking above, using the same matching rules as the add path.
                                if (registerRequest.AssignTo.Equals(MobileAppStaticValue.AssignToHouse))
                                {
                                    if (registerRequest.EmployeeIds != null && registerRequest.EmployeeIds.Count > 0)
                                    {
                                        foreach (var empId in registerRequest.EmployeeIds)
                                        {
                                            MobileUserDetails objUserRegister = entities.MobileUserDetails.Where(x => x.SubUserId== empId && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == userId ).FirstOrDefault();
                                            if(objUserRegister!=null)
                                            {
                                                objUserRegister.RegisterId = objRegisterData.CT_UserId;
                                                entities.SaveChanges();
                                            }
                                           
                                        }
                                    } 
                                }

                                // Points objAddRegister at the edited entity so the mapping below
                                // reports the saved state.
                                objAddRegister= objRegisterData;
                                response.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                response.Message = GenericHandler.GetResourceValue("RegisterUpdated", userLanguage); 
                            }
                            else
                            {
                                response.Message = GenericHandler.GetResourceValue("RegisterNotFound", userLanguage);
                                response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }

                        }
                    }
                    // Copies the register into the response payload. CreatedBy and ParentUserId
                    // become 0 when null. The dates pass through Convert.ToString, which gives an
                    // empty string for a null date.
                    if (objAddRegister != null)
                    {
                        ctRegisterResponse.MerchantId = objAddRegister.MerchantId;
                        ctRegisterResponse.DeviceName = objAddRegister.DeviceName;
                        ctRegisterResponse.MacAddress = objAddRegister.MacAddress;
                        ctRegisterResponse.TotalCash = objAddRegister.TotalCash;
                        ctRegisterResponse.RegisterName = objAddRegister.CT_UserName;
                        ctRegisterResponse.CreatedBy = objAddRegister.CreatedBy.GetValueOrDefault();
                        ctRegisterResponse.CreatedDate = Convert.ToString(objAddRegister.CreatedDate);
                        ctRegisterResponse.ModifiedBy = objAddRegister.ModifiedBy;
                        ctRegisterResponse.ModifiedDate = Convert.ToString(objAddRegister.ModifiedDate);
                        ctRegisterResponse.ParentUserId = objAddRegister.ParentUserId.GetValueOrDefault();
                        ctRegisterResponse.RegisterId = objAddRegister.CT_UserId;
                        ctRegisterResponse.IsActive = objAddRegister.IsActive;
                        ctRegisterResponse.IsDeleted = objAddRegister.IsDeleted;
                        ctRegisterResponse.UserId = objAddRegister.UserId;
                        ctRegisterResponse.AssignTo = objAddRegister.AssignTo;
                        ctRegisterResponse.RoleId = objAddRegister.RoleId;
                        ctRegisterResponse.RoleName = objAddRegister.RoleName;
                        ctRegisterResponse.isEmployeeAllowedToCashDrawer = objAddRegister.isEmployeeAllowedToCashDrawer;
                        ctRegisterResponse.isEmployeeAllowedToCashInOut = objAddRegister.isEmployeeAllowedToCashInOut;
                        ctRegisterResponse.IsTPT = objAddRegister.IsTPT;
                        ctRegisterResponse.IsBluetooth = objAddRegister.IsBluetooth;
                        ctRegisterResponse.IsMerchantAssignHouse = objAddRegister.IsMerchantAssignHouse;
                        // For a house register, the ids of the active employee sub-users linked to
                        // it are returned. When there are none, EmployeeIds keeps whatever value
                        // the response type gives it.
                        if (objAddRegister.AssignTo.Equals(MobileAppStaticValue.AssignToHouse))
                        {
                            var employeeIds = entities.MobileUserDetails.Where(x => x.RegisterId == objAddRegister.CT_UserId && x.Parent_UserId == userId && x.IsActive == true && x.IsDeleted == false).Select(x => x.SubUserId).ToList();
                            if (employeeIds != null && employeeIds.Count > 0)
                            {

                                ctRegisterResponse.EmployeeIds = employeeIds;
                            }
                        }

                        response.ResponseData = ctRegisterResponse;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("InvalidRegister", userLanguage);
                        response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed; 
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and a generic InvalidRegister failure is returned. Each
                // SaveChanges commits on its own, so rows saved before the exception stay changed
                // in the database.
                ErrorLogging.LogError(ex);
                response.Message = GenericHandler.GetResourceValue("InvalidRegister", userLanguage);
                response.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            // Every path that doesn't return early ends here, including the name-clash and
            // not-found failures.
            return response;
        }
    }
}
