/*
 * Builds the list of submitted cash-tracking transactions for a mobile user and wraps it in a
 * response with a localized status and message. GetTransactionList first resolves the logged-in
 * merchant, the account owner id, the language and the merchant time zone. When CashCountId is
 * zero it reads the transaction report for an employee register or, failing that, for an open
 * house register. When CashCountId is positive it reads payment rows tied to that cash submission.
 * Each source row is mapped into the same SubmittedTransactionResponse shape, with a per-row
 * employee name lookup that shares the method's database context.
 */
using MobileApp.Utility;
using MobileApp.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using CashTrackingModel = MobileApp.Model.CashTrackingModel;

namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        /// <summary>
        /// ResponseData is set only on paths that reach a success branch. On other paths the
        /// returned object keeps its default Status, StatusCode and Message: a negative
        /// CashCountId, or a house search where no register yields rows. Errors from the queries or
        /// from late-bound access to report rows are caught, logged and reported as Failed.
        /// </summary>
        public CashTrackingModel.GetSubmittedTransactionResponse GetTransactionList(CashTrackingModel.SubmittedTransactionRequest request)
        {
            CashTrackingModel.GetSubmittedTransactionResponse getSubmittedTransactionResponse = new CashTrackingModel.GetSubmittedTransactionResponse();
            List<CashTrackingModel.SubmittedTransactionResponse> response = new List<CashTrackingModel.SubmittedTransactionResponse>();
            // Default language for resource lookups until the merchant is found. The catch block
            // also uses it, so an early failure still yields localized text.
            string UserLanguage = "US";
            // Account owner id: the parent id for a sub-user, the merchant's own id otherwise.
            // Every register filter below compares ParentUserId against this value.
            int UserId = 0;
            // Receives a projected register id. A value that is null or not above zero counts as
            // no employee register.
            int? RegisterId = 0;
            // Declared dynamic so the same variable can hold the report list from each branch.
            // Member access on its rows is resolved at run time, and a missing member throws into
            // the catch block.
            dynamic transactionData = null;
            // Stays empty if the merchant info query returns no row. Only the CashCountId branch
            // checks for that before converting.
            string TimeZone = string.Empty;
            try
            {
                // One context serves every query and is also handed to getEmployeeNameById, so
                // those lookups use the same instance, disposed when this block ends.
                using (MobileApp_Entities _DbContext = new MobileApp_Entities())
                {

                    // Resolves the logged-in user name and ParentUserId to merchant rows and keeps
                    // only the first. Later steps use its UserId, IsSubUser and Parent_UserId.
                    var MerchantData = _DbContext.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!Equals(MerchantData, null))
                    {
                        // Replaces the default language with the merchant's stored one, keyed by
                        // the merchant's own id and sub-user flag.
                        UserLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(MerchantData.UserId), Convert.ToBoolean(MerchantData.IsSubUser));
                    }

                    // Example: a sub-user with UserId 42 and Parent_UserId 7 gets UserId 7, so all
                    // register filters look for ParentUserId 7. An owner with UserId 7 gets 7
                    // directly.
                    if (MerchantData.IsSubUser == true)
                    {
                        UserId = Convert.ToInt32(MerchantData.Parent_UserId);
                    }
                    else
                    {
                        UserId = Convert.ToInt32(MerchantData.UserId);
                    }

                    // The time zone is looked up with the merchant's own id and flag, not the
                    // owner id, and only the MerchantTimeZone column of the first row is kept.
                    TimeZone = _DbContext.usp_MobileMerchantInfoByUserId(MerchantData.UserId, MerchantData.IsSubUser).Select(x => x.MerchantTimeZone).FirstOrDefault();

                    if (MerchantData != null)
                    {
                        // CashCountId zero means live transactions read from registers. A positive
                        // value means payments already tied to a cash submission. A negative value
                        // matches neither branch.
                        if (request.CashCountId == 0)
                        {
                            // A positive request.UserId names an employee. Zero or less goes
                            // straight to the owner's house registers.
                            if (request.UserId > 0)
                            {
                                // Finds the active, non-deleted register assigned to that employee
                                // under this owner and takes its CT_UserId as the register id.
                                // FirstOrDefault yields the default when none matches.
                                RegisterId = _DbContext.AddRegister
                                                    .Where(x => x.UserId == request.UserId && x.ParentUserId == UserId
                                                    && x.IsActive == true && x.IsDeleted == false && x.AssignTo == MobileAppStaticValue.AssignToEmployee).Select(x => x.CT_UserId).FirstOrDefault();
                                // Example: an employee whose active employee register has
                                // CT_UserId 15 reads the report for register 15. With no such
                                // register, the house search below runs instead.
                                if (RegisterId > 0)
                                {

                                    // Reads the report for the requesting employee on the owner's
                                    // register, passing the request's sub-user flag through
                                    // unchanged.
                                    transactionData = _DbContext.usp_getTransactionReport(request.UserId, request.IsSubUser, UserId, RegisterId).ToList();

                                    if (transactionData != null && transactionData.Count > 0)
                                    {
                                        foreach (var item in transactionData)
                                        {
                                            // Maps one report row. A null UserId becomes 0, and
                                            // that same id drives a separate employee name lookup
                                            // for each row.
                                            CashTrackingModel.SubmittedTransactionResponse objGetRes = new CashTrackingModel.SubmittedTransactionResponse();
                                            objGetRes.InvoiceNumber = item.OrderNumber;
                                            objGetRes.ReceiptNumber = item.ReceiptNumber;
                                            objGetRes.RegisterId = item.RegisterId;
                                            objGetRes.UserId = item.UserId ?? 0;
                                            objGetRes.IsSubUser = item.IsSubUser;
                                            objGetRes.ParentUserId = item.Parent_UserID;
                                            objGetRes.EmployeeName = objDLDetails.getEmployeeNameById(_DbContext, item.UserId ?? 0, true);
                                            objGetRes.TenderType = item.TenderType;
                                            objGetRes.TotalTipOnCard = item.TipAmount;
                                            objGetRes.PaidAmount = Convert.ToDouble(item.PaidAmount);
                                            // InvoiceUTCDateTime keeps the stored CreatedDate as
                                            // text, while CreatedDateTime converts it to the
                                            // merchant time zone before formatting.
                                            objGetRes.InvoiceUTCDateTime = Convert.ToString(item.CreatedDate);
                                            objGetRes.CreatedDateTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(item.CreatedDate), TimeZone).ToString());
                                            response.Add(objGetRes);

                                        }
                                        if (transactionData != null && transactionData.Count > 0)
                                        {
                                            getSubmittedTransactionResponse.ResponseData = response;
                                            getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                            getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                            getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("Success", UserLanguage);
                                        }
                                        else
                                        {
                                            getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                            getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                            getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        }
                                    }
                                    else
                                    {
                                        // An employee register with no report rows still answers
                                        // Success, with a RecordNotFound message and no
                                        // ResponseData.
                                        getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                        getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                        getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    }
                                }
                                else
                                {
                                    // No employee register was found, so the search moves to the
                                    // owner's active, non-deleted house registers, collected as
                                    // their CT_UserId values.
                                    List<int> houseRegisterId = _DbContext.AddRegister
                                                    .Where(x => x.ParentUserId == UserId && x.IsActive == true && x.IsDeleted == false && x.AssignTo == MobileAppStaticValue.AssignToHouse).Select(x => x.CT_UserId).ToList();

                                    if (houseRegisterId != null && houseRegisterId.Count > 0)
                                    {
                                        // House registers are tried in list order. The first one
                                        // that is open and has report rows ends the method, so
                                        // later registers are not read.
                                        foreach (int objHouseRegisterId in houseRegisterId)
                                        {
                                            // A register counts as open when it is a house
                                            // register that allows house use, is unassigned and
                                            // holds cash above zero. The stored procedure runs
                                            // again for each register id, and the filter is
                                            // applied to its results in memory.
                                            var openRegister = _DbContext.usp_GetEmployeeCashDetails(request.UserId, request.IsSubUser, UserId).Where(x => x.IsHouseRegister == 1 && x.IsAllowHouse == 1 && x.IsAssigned == 0 && x.TotalCash > 0 && x.RegisterId == objHouseRegisterId)
                                                .Select(x => new { x.UserId, x.IsSubUser }).ToList();

                                            if (openRegister != null && openRegister.Count > 0)
                                            {
                                                // Reads the requesting employee's transactions on
                                                // that open house register.
                                                transactionData = _DbContext.usp_getTransactionReport(request.UserId, request.IsSubUser, UserId, objHouseRegisterId).ToList();

                                                // If the register is open but has no rows, the loop
                                                // moves on to the next house register. If none
                                                // produce rows, control falls through with the
                                                // response fields unset.
                                                if (transactionData != null && transactionData.Count > 0)
                                                {

                                                    foreach (var item in transactionData)
                                                    {
                                                        CashTrackingModel.SubmittedTransactionResponse objGetRes = new CashTrackingModel.SubmittedTransactionResponse();
                                                        objGetRes.InvoiceNumber = item.OrderNumber;
                                                        objGetRes.ReceiptNumber = item.ReceiptNumber;
                                                        objGetRes.RegisterId = item.RegisterId;
                                                        objGetRes.UserId = item.UserId ?? 0;
                                                        objGetRes.IsSubUser = item.IsSubUser;
                                                        objGetRes.ParentUserId = item.Parent_UserID;
                                                        objGetRes.EmployeeName = objDLDetails.getEmployeeNameById(_DbContext, item.UserId ?? 0, true);
                                                        objGetRes.TenderType = item.TenderType;
                                                        objGetRes.TotalTipOnCard = item.TipAmount;
                                                        objGetRes.PaidAmount = Convert.ToDouble(item.PaidAmount);
                                                        objGetRes.InvoiceUTCDateTime = Convert.ToString(item.CreatedDate);
                                                        objGetRes.CreatedDateTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(item.CreatedDate), TimeZone).ToString());
                                                        response.Add(objGetRes);

                                                    }
                                                    if (transactionData != null && transactionData.Count > 0)
                                                    {
                                                        getSubmittedTransactionResponse.ResponseData = response;
                                                        getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                                        getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                        getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("Success", UserLanguage);
                                                    }
                                                    else
                                                    {
                                                        getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                                        getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                                        getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                    }
                                                    // Returning here skips the remaining house registers
                                                    // and the CashCountId block below.
                                                    return getSubmittedTransactionResponse;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An owner with no house registers at all gets Success
                                        // with a RecordNotFound message.
                                        getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                        getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                        getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    }
                                }
                            }
                            else
                            {
                                // Without an employee id, the same house register list is built
                                // for the owner.
                                List<int> houseRegisterId = _DbContext.AddRegister
                                                    .Where(x => x.ParentUserId == UserId && x.IsActive == true && x.IsDeleted == false && x.AssignTo == MobileAppStaticValue.AssignToHouse).Select(x => x.CT_UserId).ToList();

                                if (houseRegisterId != null && houseRegisterId.Count > 0)
                                {
                                    foreach (int objHouseRegisterId in houseRegisterId)
                                    {
                                        // Cash details are read for the owner as a non-sub-user,
                                        // so each open-register row names a user holding cash on
                                        // that house register.
                                        var openRegister = _DbContext.usp_GetEmployeeCashDetails(UserId, false, UserId).Where(x => x.IsHouseRegister == 1 && x.IsAllowHouse == 1 && x.IsAssigned == 0 && x.TotalCash > 0 && x.RegisterId == objHouseRegisterId)
                                                .Select(x => new { x.UserId, x.IsSubUser }).ToList();

                                        if (openRegister != null && openRegister.Count > 0)
                                        {
                                            // Collects transactions for every user on the open
                                            // register into one list. Each user is queried as a
                                            // sub-user on that house register.
                                            foreach (var key in openRegister)
                                            {
                                                transactionData = _DbContext.usp_getTransactionReport(key.UserId, true, UserId, objHouseRegisterId).ToList();
                                                if (transactionData != null && transactionData.Count > 0)
                                                {
                                                    foreach (var item in transactionData)
                                                    {
                                                        CashTrackingModel.SubmittedTransactionResponse objGetRes = new CashTrackingModel.SubmittedTransactionResponse();
                                                        objGetRes.InvoiceNumber = item.OrderNumber;
                                                        objGetRes.ReceiptNumber = item.ReceiptNumber;
                                                        objGetRes.RegisterId = item.RegisterId;
                                                        objGetRes.UserId = item.UserId ?? 0;
                                                        objGetRes.IsSubUser = item.IsSubUser;
                                                        objGetRes.ParentUserId = item.Parent_UserID;
                                                        objGetRes.EmployeeName = objDLDetails.getEmployeeNameById(_DbContext, item.UserId ?? 0, true);
                                                        objGetRes.TenderType = item.TenderType;
                                                        objGetRes.TotalTipOnCard = item.TipAmount;
                                                        objGetRes.PaidAmount = Convert.ToDouble(item.PaidAmount);
                                                        objGetRes.InvoiceUTCDateTime = Convert.ToString(item.CreatedDate);
                                                        objGetRes.CreatedDateTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(item.CreatedDate), TimeZone).ToString());
                                                        response.Add(objGetRes);

                                                    }
                                                }
                                            }
                                            // The list is attached even when no user had
                                            // transactions, so an open register with no rows
                                            // returns Success with an empty list.
                                            if (response != null)
                                            {
                                                getSubmittedTransactionResponse.ResponseData = response;
                                                getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                                getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("Success", UserLanguage);
                                            }
                                            else
                                            {
                                                getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                                getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                                getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                            }
                                            // Only the first open house register is reported.
                                            // Registers after it are never read.
                                            return getSubmittedTransactionResponse;
                                        }
                                    }
                                }
                            }
                        }

                        // Runs only for a positive CashCountId. The zero branch above either
                        // returns or falls through here and skips this block.
                        if (request.CashCountId > 0)
                        {
                            // Picks payments submitted under this cash count whose register
                            // belongs to the owner. The Any subquery is part of the same LINQ to
                            // Entities query, so the owner check runs in the database.
                            List<MobilePaymentDetail> paymentDetails = _DbContext.MobilePaymentDetail.Where(x => x.FinalCashSubmittedId == request.CashCountId
                                && _DbContext.AddRegister.Any(r => r.CT_UserId == x.RegisterId && r.ParentUserId == UserId)).ToList();
                            if (paymentDetails != null && paymentDetails.Count > 0)
                            {
                                foreach (MobilePaymentDetail item in paymentDetails)
                                {
                                    CashTrackingModel.SubmittedTransactionResponse objGetRes = new CashTrackingModel.SubmittedTransactionResponse();
                                    objGetRes.InvoiceNumber = item.OrderNumber;
                                    objGetRes.ReceiptNumber = item.ReceiptNumber;
                                    objGetRes.RegisterId = item.RegisterId;
                                    // Payment rows carry the user in CreatedOn, so that value
                                    // fills UserId and drives the name lookup, with null mapped to
                                    // 0.
                                    objGetRes.UserId = item.CreatedOn ?? 0;
                                    objGetRes.IsSubUser = item.IsSubUser;
                                    objGetRes.ParentUserId = item.Parent_UserID;
                                    objGetRes.EmployeeName = objDLDetails.getEmployeeNameById(_DbContext, item.CreatedOn ?? 0, true);
                                    objGetRes.TenderType = item.TenderType;
                                    objGetRes.TotalTipOnCard = item.TipAmount;
                                    objGetRes.PaidAmount = Convert.ToDouble(item.PaidAmount);
                                    objGetRes.InvoiceUTCDateTime = Convert.ToString(item.CreatedDate);
                                    // Unlike the report branches, an empty time zone keeps the raw
                                    // CreatedDate text instead of calling ConvertTimeZone.
                                    objGetRes.CreatedDateTime = string.IsNullOrEmpty(TimeZone) == true ? Convert.ToString(item.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(item.CreatedDate), TimeZone).ToString();
                                    response.Add(objGetRes);
                                }
                            }
                            // An unmatched cash count still reaches this branch and returns
                            // Success with an empty ResponseData list.
                            if (response != null)
                            {
                                getSubmittedTransactionResponse.ResponseData = response;
                                getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("Success", UserLanguage);
                            }
                            else
                            {
                                getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                                getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }
                    }
                    else
                    {
                        getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                        getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a query or a late-bound row member, is logged
                // and turned into a Failed response with a RecordNotFound message.
                ErrorLogging.LogError(ex);
                getSubmittedTransactionResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", UserLanguage);
                getSubmittedTransactionResponse.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                getSubmittedTransactionResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            // Single exit for every path that did not return early from the house-register
            // searches.
            return getSubmittedTransactionResponse;
        }


    }


}
