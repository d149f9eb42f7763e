/*
 * Two data-access methods for cash registers. Both look up the logged-in user through
 * usp_MultipleMobileMerchantIdByEmailId, take the response language from that user, and use the
 * parent account id for a sub-user so that queries run against the owning merchant.
 * GetCurrentCashCountDetails reads non-deleted CashRegister rows modified on or after a lower date
 * bound and copies them into AddCashRegisterRequest objects for the response. DeleteRegister
 * detaches payments and mobile users that point at a register, then soft-deletes it. Each method
 * opens its own MobileApp_Entities context and catches any exception, logging it and returning a
 * failed response with a localized message instead of rethrowing.
 */
using MobileApp.Model;
using MobileApp.Model.CashTrackingModel;
using MobileApp.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using log4net;
using TwilioMessageServices;
using System.Data;
using System.Data.Entity;
using Tanneryd.BulkOperations.EF6;
using System.Security.Policy;
using System.Net.Mail;
using System.Data.Entity.Validation;

namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        /// <summary>
        /// Returns the cash-count rows for the merchant account that owns the caller. On success
        /// ResponseData holds the mapped list. With no matching rows, the response carries
        /// RecordNotFound and Failed.
        /// </summary>
        public GetCashRegisterResponse GetCurrentCashCountDetails(AddCashRegisterRequest request)
        {
            GetCashRegisterResponse objResponse = new GetCashRegisterResponse();

            // "US" is the fallback language. It stays in effect if the lookup below fails or
            // throws before lang is set, and the catch block also uses it.
            string lang = "US";
            // Ends up holding the id of the account owner, not necessarily the caller's own id.
            int userId = 0;

            try
            {
                using (MobileApp_Entities dc = new MobileApp_Entities())
                {
                    // Takes only the first row the stored procedure returns for this login name
                    // and ParentUserId.
                    var user = dc.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(user, null))
                    {
                        lang = objDLDetails.GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));
                    }

                    // Sub-users share their parent's registers, so the parent id is used. For
                    // example, a sub-user with Parent_UserId 7 queries rows where ParentUserId ==
                    // 7.
                    if (user.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(user.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(user.UserId);
                    }

                    // new DateTime() is DateTime.MinValue. It keeps that value only when
                    // FilterDate is empty, and that branch does not read dateStart.
                    DateTime dateStart = new DateTime();

                    if (!string.IsNullOrEmpty(request.FilterDate))
                    {
                        // Convert.ToDateTime parses with the current culture. A string it cannot
                        // parse throws FormatException, which the catch below turns into a Failed
                        // response.
                        dateStart = Convert.ToDateTime(request.FilterDate);
                    }

                    if (!string.IsNullOrEmpty(request.FilterDate))
                    {
                        // ToList runs the query against the database. The bound is inclusive, so a
                        // row modified exactly at dateStart is returned.
                        var dt = dc.CashRegister.Where(x => x.ModifiedDate >= dateStart && x.ParentUserId == userId && x.IsDeleted == false).ToList();
                        // ToList never yields null, so the Count test alone decides between
                        // Success and RecordNotFound.
                        if (dt != null && dt.Count > 0)
                        {
                            // dt is already an in-memory list, so this Select and its
                            // Convert.ToString calls run in .NET per row. Dates are formatted as
                            // strings using the current culture.
                            var data = dt.Select(x => new AddCashRegisterRequest
                            {
                                RegisterId = x.RegisterId,
                                RegisterName = x.RegisterName,
                                IsMerchantDevicePin = x.IsMerchantDevicePin,
                                IsAccessToCashDrawer = x.IsAccessToCashDrawer,
                                IsAccessToCashOutIn = x.IsAccessToCashOutIn,
                                IsDeleted = x.IsDeleted,
                                IsSubUser = x.IsSubUser,
                                UserId = x.UserId,
                                ParentUserId = x.ParentUserId,
                                CashDrawerPermissionUserId = x.CashDrawerPermissionUserId,
                                CashSaleUserId = x.CashSaleUserId,
                                CreatedBy = x.CreatedBy,
                                CreatedDate = Convert.ToString(x.CreatedDate),
                                ModifiedDate = Convert.ToString(x.ModifiedDate),
                                TotalCashCount = x.TotalCashCount,
                                TotalSubmittedCash = x.TotalSubmittedCash,
                                Count_dollar_100 = x.Count_dollar_100,
                                Count_dollar_50 = x.Count_dollar_50,
                                Count_dollar_20 = x.Count_dollar_20,
                                Count_dollar_10 = x.Count_dollar_10,
                                Count_dollar_5 = x.Count_dollar_5,
                                Count_dollar_2 = x.Count_dollar_2,
                                Count_dollar_1 = x.Count_dollar_1,
                                Count_coin_50c = x.Count_coin_50c,
                                Count_coin_25c = x.Count_coin_25c,
                                Count_coin_10c = x.Count_coin_10c,
                                Count_coin_5c = x.Count_coin_5c,
                                Count_coin_1c = x.Count_coin_1c,
                                IsLastSubmitted = x.IsLastSubmitted
                            });

                            // Select does not return null, so this branch always runs. ToList
                            // enumerates the lazy projection once here.
                            if (data != null)
                            {
                                objResponse.ResponseData = data.ToList();
                            }
                            objResponse.Status = GenericHandler.GetResourceValue("Success", lang);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            objResponse.Message = GenericHandler.GetResourceValue("Success", lang);
                        }
                        else
                        {
                            objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", lang);
                            objResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // Without a filter date the lower bound is the current time, so only rows
                        // whose ModifiedDate is at or after that moment match.
                        var dt = dc.CashRegister.Where(x => x.ParentUserId == userId && x.ModifiedDate >= DateTime.Now
                        && x.IsDeleted == false).ToList();
                        if (dt != null && dt.Count > 0)
                        {
                            // Same field mapping as the filtered branch. A field added to the
                            // response must be added in both places.
                            var data = dt.Select(x => new AddCashRegisterRequest
                            {
                                RegisterId = x.RegisterId,
                                RegisterName = x.RegisterName,
                                IsMerchantDevicePin = x.IsMerchantDevicePin,
                                IsAccessToCashDrawer = x.IsAccessToCashDrawer,
                                IsAccessToCashOutIn = x.IsAccessToCashOutIn,
                                IsDeleted = x.IsDeleted,
                                IsSubUser = x.IsSubUser,
                                UserId = x.UserId,
                                ParentUserId = x.ParentUserId,
                                CashDrawerPermissionUserId = x.CashDrawerPermissionUserId,
                                CashSaleUserId = x.CashSaleUserId,
                                CreatedBy = x.CreatedBy,
                                CreatedDate = Convert.ToString(x.CreatedDate),
                                ModifiedDate = Convert.ToString(x.ModifiedDate),
                                TotalCashCount = x.TotalCashCount,
                                TotalSubmittedCash = x.TotalSubmittedCash,
                                Count_dollar_100 = x.Count_dollar_100,
                                Count_dollar_50 = x.Count_dollar_50,
                                Count_dollar_20 = x.Count_dollar_20,
                                Count_dollar_10 = x.Count_dollar_10,
                                Count_dollar_5 = x.Count_dollar_5,
                                Count_dollar_2 = x.Count_dollar_2,
                                Count_dollar_1 = x.Count_dollar_1,
                                Count_coin_50c = x.Count_coin_50c,
                                Count_coin_25c = x.Count_coin_25c,
                                Count_coin_10c = x.Count_coin_10c,
                                Count_coin_5c = x.Count_coin_5c,
                                Count_coin_1c = x.Count_coin_1c,
                                IsLastSubmitted = x.IsLastSubmitted
                            });

                            if (data != null)
                            {
                                objResponse.ResponseData = data.ToList();
                            }
                            objResponse.Status = GenericHandler.GetResourceValue("Success", lang);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            objResponse.Message = GenericHandler.GetResourceValue("Success", lang);
                        }
                        else
                        {
                            objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", lang);
                            objResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                            objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The caller always receives
                // objResponse.
                ErrorLogging.LogError(ex);
                // Every exception is reported with the RecordNotFound message, including date
                // parse failures.
                objResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", lang);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }

            return objResponse;
        }

        /// <summary>
        /// Soft-deletes the register whose AddRegister.CT_UserId equals RegisterId. Before that, it
        /// releases the data linked to the register in the way its AssignTo value selects. Messages
        /// come back localized, and failures are reported through the response, not thrown.
        /// </summary>
        public AddRegisterResponse DeleteRegister(AddRegisterRequest registerRequest)
        {
            AddRegisterResponse objResponse = new AddRegisterResponse();
            CTRegisterResponse objCashRegisterResponse = new CTRegisterResponse();

            AddRegister user = new AddRegister();

            string lang = "US";
            string terminalId = string.Empty;
            int userId = 0;
            // Starts false. The employee branch leaves it false when the request's UserId is the
            // owner's id. The house branch overwrites it per employee.
            bool isSubUser = false;

            try
            {
                using (MobileApp_Entities dc = new MobileApp_Entities())
                {
                    var userDetails = dc.usp_MultipleMobileMerchantIdByEmailId(registerRequest.LoggedInUserName, registerRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(userDetails, null))
                    {
                        lang = objDLDetails.GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));

                    }

                    // As in the read method, a sub-user acts on its parent's account.
                    if (userDetails.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(userDetails.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(userDetails.UserId);
                    }

                    #region "Credit terminal ID"
                    // Loads the owner's User row and copies its CreditTerminalID into terminalId.
                    var objTerminalData = dc.User.Where(x => x.UserId == userId).FirstOrDefault();
                    terminalId = objTerminalData.CreditTerminalID;
                    #endregion

                    // RegisterId 0 means no register was chosen, so nothing is changed. A negative
                    // id matches neither branch and returns objResponse with no status set.
                    if (registerRequest.RegisterId == 0)
                    {
                        objResponse.Message = GenericHandler.GetResourceValue("RegisterNotFound", lang);
                        objResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                        objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                    else
                    {
                        if (registerRequest.RegisterId > 0)
                        {

                            // Registers are keyed here by CT_UserId, which is compared with the
                            // request's RegisterId.
                            var objRegisterData = dc.AddRegister.Where(x => x.CT_UserId == registerRequest.RegisterId).FirstOrDefault();
                            if (objRegisterData != null)
                            {
                                // The two AssignTo checks are separate ifs. A value matching
                                // neither constant skips all cleanup and goes straight to the soft
                                // delete.
                                if(objRegisterData.AssignTo.Equals(MobileAppStaticValue.AssignToHouse))
                                {
                                    // Finds the owner's active, non-deleted mobile users currently
                                    // linked to this register.
                                    var objMobileUserDetails = dc.MobileUserDetails.Where(x => x.RegisterId == objRegisterData.CT_UserId 
                                    && x.IsActive == true && x.IsDeleted == false && x.Parent_UserId == userId).ToList();

                                    if (objMobileUserDetails != null && objMobileUserDetails.Count>0)
                                    {
                                        foreach (var invoice in objMobileUserDetails)
                                        {
                                            // Setting RegisterId to 0 unlinks the user.
                                            // SaveChanges inside the loop commits each change
                                            // separately, so earlier ones stay saved if a later
                                            // save fails.
                                            invoice.RegisterId = 0;
                                            dc.SaveChanges();
                                        }
                                    }

                                    // Gets the owner's employee cash details from the stored
                                    // procedure. The Where keeps house-register, unassigned,
                                    // house-allowed users with any positive cash, check or tip
                                    // total. Only UserId and IsSubUser are kept.
                                    var userList = dc.usp_GetEmployeeCashDetails(userId, false, userId)
                                        .Where(x => x.IsHouseRegister == 1 && x.IsAssigned == 0 && x.IsAllowHouse == 1 
                                    && (x.TotalCash > 0 || x.TotalCheck > 0 || x.TotalTip>0))
                                        .Select(x => new { x.UserId ,x.IsSubUser})
                                        .ToList();


                                    if (userList != null && userList.Count>0)
                                    {
                                        foreach (var user1 in userList)
                                        {
                                            // Each employee's own sub-user flag is passed to
                                            // usp_GetTransactionTotal, replacing any earlier
                                            // value.
                                            isSubUser = Convert.ToBoolean(user1.IsSubUser);
                                            // Totals are scoped to the owner userId, with the
                                            // final flag true. Rows with no positive cash, check
                                            // or tip are dropped.
                                            var objTransactionData = dc.usp_GetTransactionTotal(user1.UserId, isSubUser, userId, true)
                                                .Where(x => x.TotalCash > 0 || x.TotalCheck > 0 || x.TotalTip>0).ToList();
                                            if(objTransactionData!=null && objTransactionData.Count>0)
                                            {
                                                foreach (var objInvoiceData in objTransactionData)
                                                {
                                                    // Payments are matched on both OrderNumber and
                                                    // ReceiptNumber, and only the first match is
                                                    // updated.
                                                    var objMobileData = dc.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber
                                                    && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();

                                                    if (objMobileData != null)
                                                    {
                                                        // Marking the payment submitted and clearing
                                                        // RegisterId releases it from the register being
                                                        // deleted. The change is saved immediately.
                                                        objMobileData.IsSubmittedToRegister = true;
                                                        objMobileData.RegisterId = 0;
                                                        dc.SaveChanges();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                
                                if(objRegisterData.AssignTo.Equals(MobileAppStaticValue.AssignToEmployee))
                                {
                                    // Any UserId other than the owner's id is treated as a
                                    // sub-user. For example, with owner 7, UserId 12 gives
                                    // isSubUser true, while UserId 7 leaves it false.
                                    if(registerRequest.UserId!=userId)
                                    {
                                        isSubUser = true;
                                    }
                                    // Same release as in the house loop, but only for the single
                                    // employee named in the request.
                                    var objTransactionData = dc.usp_GetTransactionTotal(registerRequest.UserId, isSubUser, userId, true)
                                        .Where(x => x.TotalCash > 0 || x.TotalCheck > 0 || x.TotalTip > 0).ToList();
                                    if (objTransactionData != null && objTransactionData.Count > 0)
                                    {
                                        foreach (var objInvoiceData in objTransactionData)
                                        {
                                            var objMobileData = dc.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber
                                            && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();

                                            if (objMobileData != null)
                                            {
                                                objMobileData.IsSubmittedToRegister = true;
                                                objMobileData.RegisterId = 0;
                                                dc.SaveChanges();
                                            }
                                        }
                                    }
                                }

                                // The row is kept, marked IsDeleted true and IsActive false.
                                // ModifiedBy records the caller's own UserId, not the parent's.
                                // ModifiedDate is set in UTC.
                                objRegisterData.ModifiedBy = userDetails.UserId;
                                objRegisterData.ModifiedDate = DateTime.UtcNow;
                                objRegisterData.IsActive = false;
                                objRegisterData.IsDeleted = true;
                                // This save runs only after all cleanup saves have finished, so an
                                // exception during cleanup leaves the register undeleted while
                                // earlier cleanup stays committed.
                                dc.SaveChanges();

                                objResponse.Status = GenericHandler.GetResourceValue("Success", lang);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                objResponse.Message = GenericHandler.GetResourceValue("RegisterDeleted", lang);
                            }
                            else
                            {
                                // A positive RegisterId with no matching AddRegister row is
                                // reported as RegisterNotFound, and nothing is changed.
                                objResponse.Message = GenericHandler.GetResourceValue("RegisterNotFound", lang);
                                objResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Any exception is reported as InvalidRegister. SaveChanges calls that completed
                // before it are not rolled back.
                objResponse.Message = GenericHandler.GetResourceValue("InvalidRegister", lang);
                objResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                objResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }

            return objResponse;
        }
    }
}
