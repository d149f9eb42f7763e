/*
 * Lists a merchant's cash registers and records cash-in or cash-out entries against them, using
 * one Entity Framework context per call. Both methods first resolve the caller through
 * usp_MultipleMobileMerchantIdByEmailId, pick the message language from that user, and work under
 * the owning account id: a sub-user's parent id, otherwise the user's own id. GetRegister maps
 * each live register row to a response object and attaches employees for house-assigned registers.
 * RecordCashInCashOut inserts a new record when CashRecordId is zero, or edits an existing one of
 * the same account when it is positive, and echoes the saved row back. Any exception is logged and
 * turned into a localized failure response.
 */
using MobileApp.Model.CashTrackingModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Linq;
using System.Transactions;

namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        /// <summary>
        /// Builds the register list for the account that owns the logged-in user. Rows marked
        /// deleted are left out, and inactive rows are still returned with their IsActive flag.
        /// Status and messages are localized through the resource file picked for that user.
        /// </summary>
        public RegisterListResponse GetRegister(AddRegisterRequest registerRequest)
        {
            RegisterListResponse response = new RegisterListResponse();
            List<CTRegisterResponse> lstRegisterListResponse = new List<CTRegisterResponse>();
            int userId = 0;
            // Default resource set for messages; it is replaced by the user's language once the
            // merchant row is found, and the catch block also uses it.
            string resourceFileName = "US";

            try
            {
                using (MobileApp_Entities cxt = new MobileApp_Entities())
                {
                    // FirstOrDefault takes the first merchant row the stored procedure returns for
                    // this user name and parent id.
                    var objMobileMerchant = cxt.usp_MultipleMobileMerchantIdByEmailId(registerRequest.LoggedInUserName, registerRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objMobileMerchant, null))
                    {
                        resourceFileName = objDLDetails.GetUserLanguage(Convert.ToInt32(objMobileMerchant.UserId), Convert.ToBoolean(objMobileMerchant.IsSubUser));
                    }
                    // Registers belong to the top-level account, so a sub-user is mapped to its
                    // parent: a sub-user whose Parent_UserId is 12 lists the registers where
                    // ParentUserId is 12.
                    if (objMobileMerchant.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(objMobileMerchant.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(objMobileMerchant.UserId);
                    }

                    // ToList runs the query once, so the loop below works on a materialized list
                    // while it issues further queries on the same context.
                    var lstRegister = (from x in cxt.AddRegister
                                       where (x.ParentUserId == userId && x.IsDeleted == false)
                                       select x).ToList();

                    if (lstRegister != null)
                    {
                        // Each register row becomes one CTRegisterResponse, kept in database
                        // order.
                        foreach (var objAddRegister in lstRegister)
                        {
                            var registerResponse = new CTRegisterResponse();
                            registerResponse.MerchantId = objAddRegister.MerchantId;
                            registerResponse.DeviceName = objAddRegister.DeviceName;
                            registerResponse.MacAddress = objAddRegister.MacAddress;
                            registerResponse.TotalCash = objAddRegister.TotalCash;
                            // The register's display name comes from CT_UserName, and its id comes
                            // from CT_UserId.
                            registerResponse.RegisterName = objAddRegister.CT_UserName;
                            // Nullable creator and parent ids fall back to 0.
                            registerResponse.CreatedBy = objAddRegister.CreatedBy ?? 0;
                            // Dates are returned as strings through Convert.ToString, so their
                            // format follows the current culture.
                            registerResponse.CreatedDate = Convert.ToString(objAddRegister.CreatedDate);
                            registerResponse.ModifiedBy = objAddRegister.ModifiedBy;
                            registerResponse.ModifiedDate = Convert.ToString(objAddRegister.ModifiedDate);
                            registerResponse.ParentUserId = objAddRegister.ParentUserId ?? 0;
                            registerResponse.RegisterId = objAddRegister.CT_UserId;
                            registerResponse.IsActive = objAddRegister.IsActive;
                            registerResponse.IsDeleted = objAddRegister.IsDeleted;
                            registerResponse.UserId = objAddRegister.UserId;
                            registerResponse.AssignTo = objAddRegister.AssignTo;
                            registerResponse.RoleId = objAddRegister.RoleId;
                            registerResponse.RoleName = objAddRegister.RoleName;
                            // Looks up the assigned employee's name with the same context; a
                            // missing UserId is passed as 0.
                            registerResponse.UserName = objDLDetails.getEmployeeNameById(cxt, objAddRegister.UserId ?? 0, true);
                            registerResponse.isEmployeeAllowedToCashDrawer = objAddRegister.isEmployeeAllowedToCashDrawer;
                            registerResponse.isEmployeeAllowedToCashInOut = objAddRegister.isEmployeeAllowedToCashInOut;
                            registerResponse.IsTPT = objAddRegister.IsTPT;
                            registerResponse.IsBluetooth = objAddRegister.IsBluetooth;
                            registerResponse.IsMerchantAssignHouse = objAddRegister.IsMerchantAssignHouse;

                            // Only registers assigned to the house get a list of employee ids;
                            // other assignments skip this query.
                            if (objAddRegister.AssignTo.Equals(MobileAppStaticValue.AssignToHouse))
                            {
                                // Collects the sub-users linked to this register under the same
                                // owning account, counting only those that are active and not
                                // deleted.
                                var EmpIds = (from m in cxt.MobileUserDetails
                                              where m.RegisterId == objAddRegister.CT_UserId && m.Parent_UserId == userId && m.IsActive == true && m.IsDeleted == false
                                              select m.SubUserId).ToList();
                                // EmployeeIds is set only when at least one employee matched;
                                // otherwise the response keeps the value CTRegisterResponse starts
                                // with.
                                if (EmpIds != null && EmpIds.Count > 0)
                                {
                                    registerResponse.EmployeeIds = EmpIds;
                                }
                            }

                            lstRegisterListResponse.Add(registerResponse);
                        }
                        // An account with no matching registers still reaches here with an empty
                        // list and a success status.
                        response.ResponseData = lstRegisterListResponse;
                        // Status and Message both carry the localized "Success" text, while
                        // StatusCode carries the numeric success code.
                        response.Status = GenericHandler.GetResourceValue("Success", resourceFileName);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        response.Message = GenericHandler.GetResourceValue("Success", resourceFileName);
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("RegisterNotFound", resourceFileName);
                        response.Status = GenericHandler.GetResourceValue("Failed", resourceFileName);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including database errors, is logged and reported with the
                // InvalidRegister message in the user's language, or in the default set if the
                // language was not yet resolved.
                ErrorLogging.LogError(ex);
                response.Message = GenericHandler.GetResourceValue("InvalidRegister", resourceFileName);
                response.Status = GenericHandler.GetResourceValue("Failed", resourceFileName);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }

            return response;
        }

        /// <summary>
        /// Creates or edits one cash movement record for a register and returns the stored values.
        /// A CashRecordId of 0 means insert and a positive id means update. Negative ids match
        /// neither branch, so nothing is saved.
        /// </summary>
        public CashRecordResponse RecordCashInCashOut(CashRecordRequest recordRequest)
        {
            CashRecordResponse response = new CashRecordResponse();
            // Reuses the request type as the response payload and fills it from the saved entity
            // at the end.
            CashRecordRequest responseData = new CashRecordRequest();
            // Starts as an empty entity; the insert branch fills it, and the update branch
            // replaces it with the tracked row so one block can build the payload.
            CashRegisterRecords objCashRegisterRecords = new CashRegisterRecords();
            string resourceFileName = "US";
            int userId = 0;

            try
            {
                using (MobileApp_Entities cxt = new MobileApp_Entities())
                {
                    // Resolves the caller the same way GetRegister does, which sets both the
                    // message language and the owning account id.
                    var objMobileMerchant = cxt.usp_MultipleMobileMerchantIdByEmailId(recordRequest.LoggedInUserName, recordRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(objMobileMerchant, null))
                    {
                        resourceFileName = objDLDetails.GetUserLanguage(Convert.ToInt32(objMobileMerchant.UserId), Convert.ToBoolean(objMobileMerchant.IsSubUser));
                    }
                    // Sub-users act for their parent account, so records are stamped and looked up
                    // with the parent's id.
                    if (objMobileMerchant.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(objMobileMerchant.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(objMobileMerchant.UserId);
                    }

                    // Sets the InvalidRegister failure fields for a request that names no
                    // register.
                    if (recordRequest.RegisterId == 0)
                    {
                        response.Message = GenericHandler.GetResourceValue("InvalidRegister", resourceFileName);
                        response.Status = GenericHandler.GetResourceValue("Failed", resourceFileName);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                    if (recordRequest.CashRecordId == 0)
                    {
                        // A cash-out is refused when the register holds no cash-in yet.
                        if (recordRequest.CashOutAmount > 0) {
                            // Adds up CashInAmount over the register's active, non-deleted
                            // records, and a null sum becomes 0. With cash-ins of 50 and 20 the
                            // sum is 70 and the cash-out goes ahead; with no prior records the sum
                            // is 0 and the method returns CashOutNotAllow at once, before anything
                            // is saved.
                            double cashRegisterAmount = cxt.CashRegisterRecords.Where(x => x.CT_UserId == recordRequest.RegisterId && x.isActive == true && x.isDeleted == false)
                            .Sum(x => x.CashInAmount) ?? 0;
                            if (cashRegisterAmount <= 0)
                            {
                                response.Message = GenericHandler.GetResourceValue("CashOutNotAllow", resourceFileName);
                                response.Status = GenericHandler.GetResourceValue("Failed", resourceFileName);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return response;
                            }
                        }
                        
                        // The direction flag follows whichever amount is positive. If both amounts
                        // are positive the cash-out test runs second, so IsCashOut ends true; if
                        // neither is positive, the flag keeps its default.
                        if (recordRequest.CashInAmount > 0)
                        {
                            objCashRegisterRecords.IsCashOut = false;
                        }
                        if (recordRequest.CashOutAmount > 0)
                        {
                            objCashRegisterRecords.IsCashOut = true;
                        }
                        objCashRegisterRecords.OtherCashAmount = recordRequest.OtherCashAmount;
                        objCashRegisterRecords.CashInAmount = recordRequest.CashInAmount;
                        objCashRegisterRecords.CashOutAmount = recordRequest.CashOutAmount;
                        // The reason is stored with MobileAppStaticValue.CashBy appended to the
                        // client's text.
                        objCashRegisterRecords.Reason = recordRequest.Reason + MobileAppStaticValue.CashBy;
                        // The register id is kept in CT_UserId, the same column GetRegister
                        // returns as RegisterId.
                        objCashRegisterRecords.CT_UserId = recordRequest.RegisterId;
                        objCashRegisterRecords.isSelected_dollar_100 = recordRequest.isSelected_dollar_100;
                        objCashRegisterRecords.isSelected_dollar_50 = recordRequest.isSelected_dollar_50;
                        objCashRegisterRecords.isSelected_dollar_20 = recordRequest.isSelected_dollar_20;
                        objCashRegisterRecords.isSelected_dollar_10 = recordRequest.isSelected_dollar_10;
                        objCashRegisterRecords.isSelected_dollar_5 = recordRequest.isSelected_dollar_5;
                        objCashRegisterRecords.isSelected_dollar_2 = recordRequest.isSelected_dollar_2;
                        objCashRegisterRecords.isSelected_dollar_1 = recordRequest.isSelected_dollar_1;
                        objCashRegisterRecords.isSelected_coin_50c = recordRequest.isSelected_coin_50c;
                        objCashRegisterRecords.isSelected_coin_25c = recordRequest.isSelected_coin_25c;
                        objCashRegisterRecords.isSelected_coin_10c = recordRequest.isSelected_coin_10c;
                        objCashRegisterRecords.isSelected_coin_5c = recordRequest.isSelected_coin_5c;
                        objCashRegisterRecords.isSelected_coin_1c = recordRequest.isSelected_coin_1c;
                        // The denomination flags and isPastCount are copied unchanged from the
                        // request.
                        objCashRegisterRecords.isPastCount = recordRequest.isPastCount;
                        // The creator is the resolved user's own id, not the owning account id
                        // stored in ParentUserId.
                        objCashRegisterRecords.CreatedBy = objMobileMerchant.UserId;
                        objCashRegisterRecords.CreatedDate = DateTime.UtcNow;
                        objCashRegisterRecords.ModifiedDate = DateTime.UtcNow;
                        objCashRegisterRecords.isActive = true;
                        objCashRegisterRecords.isDeleted = false;
                        // New records are saved with isRegisterNew false, while edited records are
                        // set to true below.
                        objCashRegisterRecords.isRegisterNew = false;
                        objCashRegisterRecords.CashDrawerPermissionUserId = recordRequest.CashDrawerPermissionUserId;
                        objCashRegisterRecords.CashSaleUserId = recordRequest.CashSaleUserId;
                        objCashRegisterRecords.ParentUserId = userId;
                        cxt.CashRegisterRecords.Add(objCashRegisterRecords);
                        // SaveChanges writes the new row; the payload below reads CashRecordId
                        // after this call, so it carries whatever key the store assigned.
                        cxt.SaveChanges();
                        response.Status = GenericHandler.GetResourceValue("Success", resourceFileName);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        response.Message = GenericHandler.GetResourceValue("RecordSaved", resourceFileName);
                    }
                    else if (recordRequest.CashRecordId > 0)
                    {
                        // The extra ParentUserId filter means a record id belonging to another
                        // account is not found and cannot be edited.
                        var _objCashRegisterRecords = cxt.CashRegisterRecords.Where(x => x.CashRecordId == recordRequest.CashRecordId && x.ParentUserId == userId).FirstOrDefault();
                        // When no record matches, this branch sets no status fields and saves
                        // nothing.
                        if (_objCashRegisterRecords != null)
                        {
                            // Same direction rule as the insert branch: with both amounts
                            // positive, the record becomes a cash-out.
                            if (recordRequest.CashInAmount > 0)
                            {
                                _objCashRegisterRecords.IsCashOut = false;
                            }
                            if (recordRequest.CashOutAmount > 0)
                            {
                                _objCashRegisterRecords.IsCashOut = true;
                            }
                            _objCashRegisterRecords.OtherCashAmount = recordRequest.OtherCashAmount;
                            _objCashRegisterRecords.CashInAmount = recordRequest.CashInAmount;
                            _objCashRegisterRecords.CashOutAmount = recordRequest.CashOutAmount;
                            // The suffix is added to the incoming reason text, not to the stored
                            // one, so repeated edits do not stack it.
                            _objCashRegisterRecords.Reason = recordRequest.Reason + MobileAppStaticValue.CashBy;
                            _objCashRegisterRecords.CT_UserId = recordRequest.RegisterId;
                            _objCashRegisterRecords.isSelected_dollar_100 = recordRequest.isSelected_dollar_100;
                            _objCashRegisterRecords.isSelected_dollar_50 = recordRequest.isSelected_dollar_50;
                            _objCashRegisterRecords.isSelected_dollar_20 = recordRequest.isSelected_dollar_20;
                            _objCashRegisterRecords.isSelected_dollar_10 = recordRequest.isSelected_dollar_10;
                            _objCashRegisterRecords.isSelected_dollar_5 = recordRequest.isSelected_dollar_5;
                            _objCashRegisterRecords.isSelected_dollar_2 = recordRequest.isSelected_dollar_2;
                            _objCashRegisterRecords.isSelected_dollar_1 = recordRequest.isSelected_dollar_1;
                            _objCashRegisterRecords.isSelected_coin_50c = recordRequest.isSelected_coin_50c;
                            _objCashRegisterRecords.isSelected_coin_25c = recordRequest.isSelected_coin_25c;
                            _objCashRegisterRecords.isSelected_coin_10c = recordRequest.isSelected_coin_10c;
                            _objCashRegisterRecords.isSelected_coin_5c = recordRequest.isSelected_coin_5c;
                            _objCashRegisterRecords.isSelected_coin_1c = recordRequest.isSelected_coin_1c;
                            _objCashRegisterRecords.isPastCount = recordRequest.isPastCount;
                            // CreatedBy is overwritten with the editing user, while CreatedDate
                            // keeps its stored value; only ModifiedDate is refreshed.
                            _objCashRegisterRecords.CreatedBy = objMobileMerchant.UserId;
                            _objCashRegisterRecords.ModifiedDate = DateTime.UtcNow;
                            _objCashRegisterRecords.isActive = true;
                            _objCashRegisterRecords.isDeleted = false;
                            _objCashRegisterRecords.isRegisterNew = true;
                            _objCashRegisterRecords.CashDrawerPermissionUserId = recordRequest.CashDrawerPermissionUserId;
                            _objCashRegisterRecords.CashSaleUserId = recordRequest.CashSaleUserId;
                            _objCashRegisterRecords.ParentUserId = userId;
                            // The row was loaded by this context and is tracked, so SaveChanges
                            // writes the changed columns without an explicit Add or Attach.
                            cxt.SaveChanges();
                            // Points the shared variable at the updated row so the payload block
                            // below reports the saved values.
                            objCashRegisterRecords = _objCashRegisterRecords;
                            response.Status = GenericHandler.GetResourceValue("Success", resourceFileName);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Message = GenericHandler.GetResourceValue("RecordUpdated", resourceFileName);
                        }
                    }

                    // Copies the saved entity, or the still-empty one when nothing was saved, into
                    // the response payload.
                    if (objCashRegisterRecords != null)
                    {
                        responseData.CashRecordId = objCashRegisterRecords.CashRecordId;
                        responseData.CashInAmount = objCashRegisterRecords.CashInAmount;
                        responseData.CashOutAmount = objCashRegisterRecords.CashOutAmount;
                        responseData.OtherCashAmount = objCashRegisterRecords.OtherCashAmount;
                        responseData.Reason = objCashRegisterRecords.Reason;
                        responseData.isSelected_dollar_100 = objCashRegisterRecords.isSelected_dollar_100;
                        responseData.isSelected_dollar_50 = objCashRegisterRecords.isSelected_dollar_50;
                        responseData.isSelected_dollar_20 = objCashRegisterRecords.isSelected_dollar_20;
                        responseData.isSelected_dollar_10 = objCashRegisterRecords.isSelected_dollar_10;
                        responseData.isSelected_dollar_5 = objCashRegisterRecords.isSelected_dollar_5;
                        responseData.isSelected_dollar_2 = objCashRegisterRecords.isSelected_dollar_2;
                        responseData.isSelected_dollar_1 = objCashRegisterRecords.isSelected_dollar_1;
                        responseData.isSelected_coin_50c = objCashRegisterRecords.isSelected_coin_50c;
                        responseData.isSelected_coin_25c = objCashRegisterRecords.isSelected_coin_25c;
                        responseData.isSelected_coin_10c = objCashRegisterRecords.isSelected_coin_10c;
                        responseData.isSelected_coin_5c = objCashRegisterRecords.isSelected_coin_5c;
                        responseData.isSelected_coin_1c = objCashRegisterRecords.isSelected_coin_1c;
                        responseData.isPastCount = objCashRegisterRecords.isPastCount;
                        // A null creator is reported as 0.
                        responseData.CreatedBy = objCashRegisterRecords.CreatedBy ?? 0;
                        // Dates go back as culture-formatted strings, as in GetRegister.
                        responseData.CreatedDate = Convert.ToString(objCashRegisterRecords.CreatedDate);
                        responseData.ModifiedDate = Convert.ToString(objCashRegisterRecords.ModifiedDate);
                        // A null ParentUserId in the request becomes 0.
                        responseData.ParentUserId = recordRequest.ParentUserId ?? 0;
                        responseData.RegisterId = objCashRegisterRecords.CT_UserId;
                        responseData.isActive = objCashRegisterRecords.isActive;
                        responseData.isDeleted = objCashRegisterRecords.isDeleted;
                        responseData.isRegisterNew = objCashRegisterRecords.isRegisterNew;
                        responseData.CashDrawerPermissionUserId = objCashRegisterRecords.CashDrawerPermissionUserId;
                        responseData.CashSaleUserId = objCashRegisterRecords.CashSaleUserId;
                        // The payload's ParentUserId ends as the record's owning account id,
                        // because this assignment runs after the request value.
                        responseData.ParentUserId = objCashRegisterRecords.ParentUserId;
                        response.ResponseData = responseData;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed SaveChanges, is logged and reported as
                // InvalidRegister in the resolved language, with no payload attached.
                ErrorLogging.LogError(ex);
                response.Message = GenericHandler.GetResourceValue("InvalidRegister", resourceFileName);
                response.Status = GenericHandler.GetResourceValue("Failed", resourceFileName);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }

            return response;
        }
    }
}
