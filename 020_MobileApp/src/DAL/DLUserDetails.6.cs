/*
 * Reads per-employee cash totals, checks a device PIN against the cash-drawer and cash-sale
 * permissions, and records a denomination count for an employee's register or the house register.
 * All three methods begin the same way: they resolve the logged-in user with
 * usp_MultipleMobileMerchantIdByEmailId, fetch that user's language for localized messages, and
 * derive the account-owner id that scopes the later queries (a sub-user's Parent_UserId, otherwise
 * the user's own UserId). Each method opens and disposes its own MobileApp_Entities context, so
 * calls share no state and need no set order. Outcomes are reported through Message, Status and
 * StatusCode set from resource keys, and exceptions are logged and turned into a failed status
 * rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Web;
using MobileApp.Model;
using MobileApp.Utility;
using Tanneryd.BulkOperations.EF6;
using Newtonsoft.Json;
using MobileApp.Model.CashTrackingModel;
using CashTrackingModel = MobileApp.Model.CashTrackingModel;

namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        /// <summary>
        /// Returns one row per user with that user's cash, check and tip totals, for the account
        /// the logged-in user belongs to. Success with an empty list is reported as success with a
        /// "RecordNotFound" message. Only an unknown login is reported as failed, apart from
        /// exceptions.
        /// </summary>
        public ListMobileUserDetailResponse GetEmployeeCashDetail(CashTrackingModel.EmployeeCashDetailRequest request)
        {
            ListMobileUserDetailResponse objResponse = new ListMobileUserDetailResponse();
            // Default language for messages; it is replaced once the user is found, so an unknown
            // login or an early exception is reported in this language.
            string languageCode = "US";
            int Usr = 0;
            bool isSubUser = false;
            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    // Only the first matching row is used when the login name and parent id match
                    // more than one record.
                    var objUser = entities.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUser, null))
                    {
                        // Convert.ToBoolean on a null flag yields false, so a user with no
                        // IsSubUser value is treated as an owner here and in the branch below.
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(objUser.UserId), Convert.ToBoolean(objUser.IsSubUser));
                        // Example: a sub-user with UserId 42 and Parent_UserId 7 gives Usr 7 and
                        // isSubUser true, so the procedure is called with (42, true, 7); an owner
                        // with UserId 7 gives (7, false, 7).
                        if (Convert.ToBoolean(objUser.IsSubUser) == true)
                        {
                            Usr = Convert.ToInt32(objUser.Parent_UserId);
                            isSubUser = true;
                        }
                        else
                        {
                            Usr = Convert.ToInt32(objUser.UserId);
                            isSubUser = false;
                        }

                        // The procedure result is projected and materialized with ToList inside
                        // the using block, because the context is disposed when the block ends.
                        // Null strings become empty strings so clients never receive null text
                        // fields.
                        objResponse.ResponseData = entities.usp_GetEmployeeCashDetails(objUser.UserId, Convert.ToBoolean(isSubUser), Usr).Select(data => new MobileUserDetailsResponse
                        {
                            MerchantId = (data.MerchantId == null) ? string.Empty : data.MerchantId,
                            Parent_MerchantId = (data.Parent_MerchantId == null) ? string.Empty : data.Parent_MerchantId,
                            EmailId = (data.EmailId == null) ? string.Empty : data.EmailId,
                            CountryCode = (data.CountryCode == null) ? string.Empty : data.CountryCode,
                            LastName = (data.LastName == null) ? string.Empty : data.LastName,
                            FirstName = (data.FirstName == null) ? string.Empty : data.FirstName,
                            MiddleName = (data.MiddleName == null) ? string.Empty : data.MiddleName,
                            IsActive = data.IsActive,
                            CreatedBy = (data.CreatedBy == null) ? string.Empty : data.CreatedBy,
                            CreatedOn = Convert.ToString(data.CreatedOn),
                            ModifiedOn = Convert.ToString(data.ModifiedOn),
                            PhoneNumber = (data.PhoneNumber == null) ? string.Empty : data.PhoneNumber,
                            Address = (data.Address == null) ? string.Empty : data.Address,
                            UserId = data.UserId,
                            DeviceUUID = (data.DeviceUUID == null) ? string.Empty : data.DeviceUUID,
                            IsAdmin = Convert.ToBoolean(data.IsAdmin),
                            ModifiedBy = (data.ModifiedBy == null) ? string.Empty : data.ModifiedBy,
                            RoleID = (int)data.RoleID,
                            IsOwner = Convert.ToBoolean(data.IsOwner),
                            DevicePIN = data.DevicePIN,
                            RoleName = data.RoleName,
                            ParentUserId = data.ParentUserId,
                            TotalCashSale = Convert.ToDouble(data.TotalCashSale),
                            TotalCash = Convert.ToDouble(data.TotalCash),
                            TotalCheck = Convert.ToDouble(data.TotalCheck),
                            TotalTipOnCard = Convert.ToDouble(data.TotalTip),
                            NoOfChecks = data.NoOfCheck ?? 0,
                            IsSubUser = Convert.ToBoolean(data.IsSubUser),
                            IsAllowHouse = Convert.ToBoolean(data.IsAllowHouse),
                            IsAssigned = Convert.ToBoolean(data.IsAssigned),
                            IsHouseRegister = Convert.ToBoolean(data.IsHouseRegister),
                            RegisterId = data.RegisterId
                        }).ToList();
                        // ToList never returns null, so in practice only the count decides between
                        // the two messages.
                        if (!object.Equals(objResponse.ResponseData, null) && objResponse.ResponseData.Count > 0)
                        {
                            objResponse.Message = GenericHandler.GetResourceValue("Success", languageCode);
                            objResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // An empty result still counts as a successful call; only the message
                            // changes, so clients should check the data, not the status.
                            objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", languageCode);
                            objResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                    }
                    else
                    {
                        // Reached when no user matches the login name and parent id; languageCode
                        // is still the default here.
                        objResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a database error or a missing RoleID, is logged and
                // reported as failed with the "RecordNotFound" message.
                ErrorLogging.LogError(ex);
                objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", languageCode);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            return objResponse;
        }

        /// <summary>
        /// Identifies who owns a device PIN within the logged-in user's account and reports what
        /// that person may do with cash tracking. The owner is checked first; only if the PIN is
        /// not the owner's is a sub-user with the same parent searched. After that, two module
        /// checks set AccessToCashDrawer and AccessToCashInOut.
        /// </summary>
        public CashTrackingModel.CheckPermissionResponse CheckPermissionForCashTracking(CashTrackingModel.CheckPermissionRequest request)
        {
            CheckPermissionResponse objResponse = new CheckPermissionResponse();
            string languageCode = "US";
            int userId = 0;
            int loginUserId = 0;
            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    var objUser = entities.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUser, null))
                    {
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(objUser.UserId), Convert.ToBoolean(objUser.IsSubUser));
                        // userId becomes the account owner's id; both the owner and the sub-user
                        // lookups below are limited to it, so a PIN from another account never
                        // matches.
                        if (Convert.ToBoolean(objUser.IsSubUser) == true)
                        {
                            userId = Convert.ToInt32(objUser.Parent_UserId);
                        }
                        else
                        {
                            // A null UserId falls back to 0, which no owner row is expected to
                            // match, so the sub-user path is tried next.
                            userId = objUser.UserId ?? 0;
                        }

                        // The owner match needs the same PIN, an active account and the owner's
                        // own id; inactive owners fall through to the sub-user search.
                        User objOwner = entities.User.Where(x => x.DevicePIN == request.DevicePIN && x.IsActive && x.UserId == userId).FirstOrDefault();
                        if (objOwner == null)
                        {
                            // Sub-users must be active, not deleted, belong to this owner and have
                            // RoleID 3 or lower. Example: a sub-user with RoleID 4 and a matching
                            // PIN is not found, and the call fails with "InvalidDevicePIN". If
                            // several sub-users share the PIN, the first returned wins.
                            MobileUserDetails objDevicePinSubUser = entities.MobileUserDetails.Where(x => x.DevicePIN == request.DevicePIN && x.IsActive && x.IsDeleted == false && x.Parent_UserId == userId && x.RoleID <= 3).FirstOrDefault();
                            if (objDevicePinSubUser == null)
                            {
                                objResponse.Message = GenericHandler.GetResourceValue("InvalidDevicePIN", languageCode);
                                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objResponse;
                            }
                            // For a sub-user the module checks below run against the parent
                            // account id, not the sub-user's own id, together with the PIN.
                            loginUserId = objDevicePinSubUser.Parent_UserId ?? 0;
                            objResponse.UserId = objDevicePinSubUser.SubUserId;
                            objResponse.UserName = objDevicePinSubUser.FirstName + " " + objDevicePinSubUser.LastName;
                            objResponse.ParentUserId = userId;
                            // A null role is reported as 3, the highest role the filter above
                            // accepts.
                            objResponse.RoleID = objDevicePinSubUser.RoleID ?? 3;
                            // The role name is looked up separately; if no MobileRole row matches,
                            // RoleName stays null.
                            objResponse.RoleName = entities.MobileRole.Where(x => x.RoleID == objDevicePinSubUser.RoleID).Select(x => x.RoleName).FirstOrDefault();
                            objResponse.IsAdmin = false;
                            objResponse.IsOwner = false;
                            objResponse.EmailId = objDevicePinSubUser.EmailId;
                            objResponse.DevicePIN = objDevicePinSubUser.DevicePIN;
                            List<RegisterDetail> registerDetails = new List<RegisterDetail>();
                            // A sub-user sees only the active, undeleted registers whose
                            // ParentUserId is the owner's id.
                            registerDetails = entities.AddRegister.Where(x => x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false).Select(x => new RegisterDetail
                            {
                                RegisterId = x.CT_UserId,
                                RegisterName = x.CT_UserName,
                                MacAddress = x.MacAddress,
                                AssignTo = x.AssignTo,
                                IsTPT = x.IsTPT,
                                IsBluetooth = x.IsBluetooth,
                                DeviceName = x.DeviceName
                            }).ToList();
                            // When no register matches, registerDetails on the response is left at
                            // its default instead of being set to an empty list.
                            if (registerDetails != null && registerDetails.Count > 0)
                            {
                                objResponse.registerDetails = registerDetails;
                            }
                        }
                        else
                        {
                            // For the owner, loginUserId is the owner's own id, which equals
                            // userId because the owner query filtered on it.
                            loginUserId = objOwner.UserId;
                            objResponse.UserId = objOwner.UserId;
                            objResponse.UserName = objOwner.UserName;
                            objResponse.ParentUserId = userId;
                            // Owners get the fixed role 0 and name "Owner" and are flagged as
                            // admin, with no MobileRole lookup.
                            objResponse.RoleID = 0;
                            objResponse.RoleName = "Owner";
                            objResponse.IsAdmin = true;
                            objResponse.IsOwner = true;
                            objResponse.EmailId = objOwner.EmailId;
                            objResponse.DevicePIN = objOwner.DevicePIN;
                            List<RegisterDetail> registerDetails = new List<RegisterDetail>();
                            // The owner's list also takes registers whose UserId is the owner's
                            // id, not just those under ParentUserId, so it can hold more entries
                            // than a sub-user's list.
                            registerDetails = entities.AddRegister.Where(x => (x.UserId == userId || x.ParentUserId == userId) && x.IsActive == true && x.IsDeleted == false).Select(x => new RegisterDetail
                            {
                                RegisterId = x.CT_UserId,
                                RegisterName = x.CT_UserName,
                                MacAddress = x.MacAddress,
                                AssignTo = x.AssignTo,
                                IsTPT = x.IsTPT,
                                IsBluetooth = x.IsBluetooth,
                                DeviceName = x.DeviceName
                            }).ToList();
                            if (registerDetails != null && registerDetails.Count > 0)
                            {
                                objResponse.registerDetails = registerDetails;
                            }
                        }

                        // Module ids come from static configuration; a value of 0 or less means
                        // that module is not set up, and the call stops with "ModuleNotFound".
                        int cashDrawerModuleId = MobileAppStaticValue.AccessToCashDrawer;
                        int cashSaleModuleId = MobileAppStaticValue.PerformCashSale;
                        // loginUserId stays 0 only if the matched sub-user has no parent id; that
                        // case ends as "invalidUser" below.
                        if (loginUserId > 0)
                        {
                            if (cashDrawerModuleId > 0)
                            {
                                // The procedure returns a nullable flag; FirstOrDefault gives null
                                // when it returns no row.
                                bool? isCashDrawerAllowed = entities.usp_ValidatePinForModule(loginUserId, true, request.DevicePIN, cashDrawerModuleId).FirstOrDefault();
                                // Only an explicit true grants access; false or null leaves
                                // AccessToCashDrawer at its default.
                                if (isCashDrawerAllowed == true)
                                {
                                    objResponse.AccessToCashDrawer = true;
                                }
                            }
                            else
                            {
                                // Because the drawer check runs first, a missing drawer module id
                                // ends the call before the cash-sale module is checked at all.
                                objResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", languageCode);
                                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objResponse;
                            }
                            // Same check as above, for the cash-sale module; its result sets
                            // AccessToCashInOut.
                            if (cashSaleModuleId > 0)
                            {
                                bool? isCashInOutAllowed = entities.usp_ValidatePinForModule(loginUserId, true, request.DevicePIN, cashSaleModuleId).FirstOrDefault();
                                if (isCashInOutAllowed == true)
                                {
                                    objResponse.AccessToCashInOut = true;
                                }
                            }
                            else
                            {
                                objResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", languageCode);
                                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objResponse;
                            }
                            // Success means the PIN was matched and both module ids exist; it does
                            // not mean either access flag is true.
                            objResponse.Message = GenericHandler.GetResourceValue("Success", languageCode);
                            objResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            return objResponse;
                        }
                        // Reached only when loginUserId is 0; the user and register fields already
                        // filled in stay on the failed response.
                        objResponse.Message = GenericHandler.GetResourceValue("invalidUser", languageCode);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return objResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Exceptions here are reported with "InvalidUserLoginName", unlike the
                // "RecordNotFound" used by the other two methods.
                objResponse.Message = GenericHandler.GetResourceValue("InvalidUserLoginName", languageCode);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            return objResponse;
        }

        /// <summary>
        /// Stores a new denomination count as a CashRegister row plus a matching
        /// CashRegisterRecords row, and echoes the stored count back. Rows are written only when
        /// CRId is 0. A positive request UserId uses that employee's register, and 0 uses the house
        /// register.
        /// </summary>
        public AddCashRegisterResponse SubmitEmployeeWiseCash(AddCashRegisterRequest request)
        {
            AddCashRegisterResponse objResponse = new AddCashRegisterResponse();
            // A request object is reused as the payload of the response, filled from the saved
            // CashRegister at the end.
            AddCashRegisterRequest objResp = new AddCashRegisterRequest();
            CashRegister cashRegister = new CashRegister();
            string languageCode = "US";
            int userId = 0;
            double cashAmt = 0;
            int registerId = 0;
            string registerName = string.Empty;
            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    // The user lookup matches the other methods; the language is updated only when
                    // a user is found.
                    var objUser = entities.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objUser, null))
                    {
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(objUser.UserId), Convert.ToBoolean(objUser.IsSubUser));
                    }
                    if (Convert.ToBoolean(objUser.IsSubUser) == true)
                    {
                        userId = Convert.ToInt32(objUser.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(objUser.UserId);
                    }
                    // Only CRId 0 leads to an insert; for any other value no row is written.
                    if (request.CRId == 0)
                    {
                        // Example: request UserId 15 looks for an active, undeleted employee
                        // register assigned to user 15 under this owner; request UserId 0 takes
                        // the house-register branch below.
                        if (request.UserId > 0)
                        {
                            // If no register matches, registerId stays 0 and registerName stays
                            // empty, and the count is still saved with those values.
                            AddRegister objReg = entities.AddRegister.Where(x => x.UserId == request.UserId && x.AssignTo == MobileAppStaticValue.AssignToEmployee && x.ParentUserId == userId && x.IsDeleted == false && x.IsActive == true).FirstOrDefault();
                            if (objReg != null)
                            {
                                registerId = objReg.CT_UserId;
                                registerName = objReg.CT_UserName;
                            }
                            cashRegister.RegisterId = registerId;
                            cashRegister.RegisterName = registerName;

                            cashRegister.IsDeleted = false;
                            // UserId and CreatedBy record the logged-in user, while ParentUserId
                            // records the owner and CashSaleUserId records the employee from the
                            // request.
                            cashRegister.IsSubUser = objUser.IsSubUser;
                            cashRegister.UserId = objUser.UserId ?? 0;
                            cashRegister.ParentUserId = userId;
                            cashRegister.CreatedBy = objUser.UserId;
                            // Both timestamps are UTC.
                            cashRegister.CreatedDate = DateTime.UtcNow;
                            cashRegister.ModifiedDate = DateTime.UtcNow;
                            // TotalCashCount is stored as 0; the count is saved only as the
                            // separate denomination fields below.
                            cashRegister.TotalCashCount = 0;
                            cashRegister.Count_dollar_100 = request.Count_dollar_100;
                            cashRegister.Count_dollar_50 = request.Count_dollar_50;
                            cashRegister.Count_dollar_20 = request.Count_dollar_20;
                            cashRegister.Count_dollar_10 = request.Count_dollar_10;
                            cashRegister.Count_dollar_5 = request.Count_dollar_5;
                            cashRegister.Count_dollar_2 = request.Count_dollar_2;
                            cashRegister.Count_dollar_1 = request.Count_dollar_1;
                            cashRegister.Count_coin_50c = request.Count_coin_50c;
                            cashRegister.Count_coin_25c = request.Count_coin_25c;
                            cashRegister.Count_coin_10c = request.Count_coin_10c;
                            cashRegister.Count_coin_5c = request.Count_coin_5c;
                            cashRegister.Count_coin_1c = request.Count_coin_1c;
                            // CashSaleUserId keeps the request's employee id, so it is 0 for the
                            // house register.
                            cashRegister.CashSaleUserId = request.UserId;
                            cashRegister.IsLastSubmitted = false;
                            entities.CashRegister.Add(cashRegister);
                            // This save must come before the record row is built, so the CRId
                            // returned at the end holds any value the database generates. Each
                            // SaveChanges commits on its own, so if the second one throws, this
                            // row stays stored and the catch still reports failure.
                            entities.SaveChanges();

                            // The companion record carries no amounts: every total is 0 and the
                            // reason is CashInReason, tied to the register by CT_UserId.
                            CashRegisterRecords obj = new CashRegisterRecords();
                            obj.TotalCash = 0;
                            obj.OtherCashAmount = 0;
                            obj.CashInAmount = 0;
                            obj.CashOutAmount = 0;
                            obj.Reason = MobileAppStaticValue.CashInReason;
                            obj.CT_UserId = registerId;
                            // Each flag marks whether that denomination was counted. Example:
                            // Count_dollar_20 = 3 sets isSelected_dollar_20 true, while 0 leaves
                            // it false.
                            obj.isSelected_dollar_100 = (request.Count_dollar_100 > 0 ? true : false);
                            obj.isSelected_dollar_50 = (request.Count_dollar_50 > 0 ? true : false);
                            obj.isSelected_dollar_20 = (request.Count_dollar_20 > 0 ? true : false);
                            obj.isSelected_dollar_10 = (request.Count_dollar_10 > 0 ? true : false);
                            obj.isSelected_dollar_5 = (request.Count_dollar_5 > 0 ? true : false);
                            obj.isSelected_dollar_2 = (request.Count_dollar_2 > 0 ? true : false);
                            obj.isSelected_dollar_1 = (request.Count_dollar_1 > 0 ? true : false);
                            obj.isSelected_coin_50c = (request.Count_coin_50c > 0 ? true : false);
                            obj.isSelected_coin_25c = (request.Count_coin_25c > 0 ? true : false);
                            obj.isSelected_coin_10c = (request.Count_coin_10c > 0 ? true : false);
                            obj.isSelected_coin_5c = (request.Count_coin_5c > 0 ? true : false);
                            obj.isSelected_coin_1c = (request.Count_coin_1c > 0 ? true : false);
                            obj.isPastCount = false;
                            obj.CreatedBy = objUser.UserId;
                            obj.CreatedDate = DateTime.UtcNow;
                            obj.ModifiedDate = DateTime.UtcNow;
                            obj.isActive = true;
                            obj.isDeleted = false;
                            obj.isRegisterNew = false;
                            obj.CashSaleUserId = request.UserId;
                            obj.ParentUserId = userId;
                            entities.CashRegisterRecords.Add(obj);
                            // The second save commits the record row; only after it does the
                            // response report "RecordSaved".
                            entities.SaveChanges();
                            objResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            objResponse.Message = GenericHandler.GetResourceValue("RecordSaved", languageCode);
                        }
                        else
                        {
                            // The house register is the one whose UserId is 0 and whose AssignTo
                            // is the house value under this owner; the rest of this branch writes
                            // the same fields as the employee branch.
                            AddRegister objReg = entities.AddRegister.Where(x => x.UserId == 0 && x.AssignTo == MobileAppStaticValue.AssignToHouse && x.ParentUserId == userId && x.IsDeleted == false && x.IsActive == true).FirstOrDefault();
                            if (objReg != null)
                            {
                                registerId = objReg.CT_UserId;
                                registerName = objReg.CT_UserName;
                            }
                            // As in the employee branch, a missing house register leaves
                            // registerId 0 and the name empty.
                            cashRegister.RegisterId = registerId;
                            cashRegister.RegisterName = registerName;

                            cashRegister.IsDeleted = false;
                            cashRegister.IsSubUser = objUser.IsSubUser;
                            cashRegister.UserId = objUser.UserId ?? 0;
                            cashRegister.ParentUserId = userId;
                            cashRegister.CreatedBy = objUser.UserId;
                            cashRegister.CreatedDate = DateTime.UtcNow;
                            cashRegister.ModifiedDate = DateTime.UtcNow;
                            cashRegister.TotalCashCount = 0;
                            cashRegister.Count_dollar_100 = request.Count_dollar_100;
                            cashRegister.Count_dollar_50 = request.Count_dollar_50;
                            cashRegister.Count_dollar_20 = request.Count_dollar_20;
                            cashRegister.Count_dollar_10 = request.Count_dollar_10;
                            cashRegister.Count_dollar_5 = request.Count_dollar_5;
                            cashRegister.Count_dollar_2 = request.Count_dollar_2;
                            cashRegister.Count_dollar_1 = request.Count_dollar_1;
                            cashRegister.Count_coin_50c = request.Count_coin_50c;
                            cashRegister.Count_coin_25c = request.Count_coin_25c;
                            cashRegister.Count_coin_10c = request.Count_coin_10c;
                            cashRegister.Count_coin_5c = request.Count_coin_5c;
                            cashRegister.Count_coin_1c = request.Count_coin_1c;
                            // For this branch request.UserId is 0 or negative, and that value is
                            // stored as CashSaleUserId.
                            cashRegister.CashSaleUserId = request.UserId;
                            cashRegister.IsLastSubmitted = false;
                            entities.CashRegister.Add(cashRegister);
                            entities.SaveChanges();

                            CashRegisterRecords obj = new CashRegisterRecords();
                            obj.TotalCash = 0;
                            obj.OtherCashAmount = 0;
                            obj.CashInAmount = 0;
                            obj.CashOutAmount = 0;
                            obj.Reason = MobileAppStaticValue.CashInReason;
                            obj.CT_UserId = registerId;
                            obj.isSelected_dollar_100 = (request.Count_dollar_100 > 0 ? true : false);
                            obj.isSelected_dollar_50 = (request.Count_dollar_50 > 0 ? true : false);
                            obj.isSelected_dollar_20 = (request.Count_dollar_20 > 0 ? true : false);
                            obj.isSelected_dollar_10 = (request.Count_dollar_10 > 0 ? true : false);
                            obj.isSelected_dollar_5 = (request.Count_dollar_5 > 0 ? true : false);
                            obj.isSelected_dollar_2 = (request.Count_dollar_2 > 0 ? true : false);
                            obj.isSelected_dollar_1 = (request.Count_dollar_1 > 0 ? true : false);
                            obj.isSelected_coin_50c = (request.Count_coin_50c > 0 ? true : false);
                            obj.isSelected_coin_25c = (request.Count_coin_25c > 0 ? true : false);
                            obj.isSelected_coin_10c = (request.Count_coin_10c > 0 ? true : false);
                            obj.isSelected_coin_5c = (request.Count_coin_5c > 0 ? true : false);
                            obj.isSelected_coin_1c = (request.Count_coin_1c > 0 ? true : false);
                            obj.isPastCount = false;
                            obj.CreatedBy = objUser.UserId;
                            obj.CreatedDate = DateTime.UtcNow;
                            obj.ModifiedDate = DateTime.UtcNow;
                            obj.isActive = true;
                            obj.isDeleted = false;
                            obj.isRegisterNew = false;
                            obj.CashSaleUserId = request.UserId;
                            obj.ParentUserId = userId;
                            entities.CashRegisterRecords.Add(obj);
                            // Commits the house-register record row after the CashRegister row was
                            // saved above.
                            entities.SaveChanges();
                            objResponse.Status = GenericHandler.GetResourceValue("Success", languageCode);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            objResponse.Message = GenericHandler.GetResourceValue("RecordSaved", languageCode);
                        }
                    }


                    // cashRegister is created at the top of the method, so the echo below runs on
                    // every non-throwing path.
                    if (cashRegister != null)
                    {
                        // CRId is read after SaveChanges so the stored key is what the client
                        // receives.
                        objResp.CRId = cashRegister.CRId;
                        objResp.IsDeleted = cashRegister.IsDeleted;
                        objResp.IsSubUser = cashRegister.IsSubUser;
                        objResp.UserId = cashRegister.UserId;
                        objResp.ParentUserId = cashRegister.ParentUserId;
                        objResp.CreatedBy = cashRegister.CreatedBy;
                        // Dates are returned as strings formatted in the server's current culture.
                        objResp.CreatedDate = Convert.ToString(cashRegister.CreatedDate);
                        objResp.ModifiedDate = Convert.ToString(cashRegister.ModifiedDate);
                        objResp.TotalCashCount = cashRegister.TotalCashCount;
                        objResp.Count_dollar_100 = cashRegister.Count_dollar_100;
                        objResp.Count_dollar_50 = cashRegister.Count_dollar_50;
                        objResp.Count_dollar_20 = cashRegister.Count_dollar_20;
                        objResp.Count_dollar_10 = cashRegister.Count_dollar_10;
                        objResp.Count_dollar_5 = cashRegister.Count_dollar_5;
                        objResp.Count_dollar_2 = cashRegister.Count_dollar_2;
                        objResp.Count_dollar_1 = cashRegister.Count_dollar_1;
                        objResp.Count_coin_50c = cashRegister.Count_coin_50c;
                        objResp.Count_coin_25c = cashRegister.Count_coin_25c;
                        objResp.Count_coin_10c = cashRegister.Count_coin_10c;
                        objResp.Count_coin_5c = cashRegister.Count_coin_5c;
                        objResp.Count_coin_1c = cashRegister.Count_coin_1c;
                        objResp.CashSaleUserId = cashRegister.CashSaleUserId;
                        objResp.IsLastSubmitted = cashRegister.IsLastSubmitted;
                        objResponse.ResponseData = objResp;
                    }
                    else
                    {
                        objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", languageCode);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including database failures on either save, are logged and reported
                // as failed with "RecordNotFound", in whatever language was found before the
                // error.
                ErrorLogging.LogError(ex);
                objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", languageCode);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            return objResponse;
        }
    }
}
