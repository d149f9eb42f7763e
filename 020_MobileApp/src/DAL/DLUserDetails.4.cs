/*
 * Builds the list of cash-register records that the mobile app shows for the logged-in user. It
 * reads that user through a stored procedure and works out the merchant owner id, which is the
 * parent for a sub-user. It then loads the merchant time zone and the employee cash rows, and for
 * sub-users it narrows those rows through up to three fallback filters. Each kept row becomes a
 * GetCashRecords built from the employee's assigned register, from the merchant's house registers,
 * or from the row alone. Records tied to a register get extra totals and bill and coin tallies
 * from CashRegisterRecords. The list is wrapped with a localized status and message, and any
 * exception is logged and turned into a failure response.
 */
using MobileApp.Model.CashTrackingModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        /// <summary>
        /// Takes the request's LoggedInUserName and ParentUserId and always returns a
        /// GetCashRecordList instance, never null. Success sets ResponseData, the "Success"
        /// resource text and statusCodeSuccess. An empty result or a caught exception sets the
        /// "RecordNotFound" message, the "Failed" status and statusCodeFailed instead. One database
        /// context is used for every query in the call.
        /// </summary>
        public GetCashRecordList GetRegistersList(CashRecordRequest recordRequest)
        {
            GetCashRecordList responseModel = new GetCashRecordList();
            string merchantLanguage = "US";
            // Merchant owner id: the parent id for a sub-user and the user's own id otherwise. It
            // scopes the register lookups (ParentUserId == userId) and is the third argument of
            // every call to usp_GetEmployeeCashDetails.
            int userId = 0;
            string MerchantTimeZone = string.Empty;
            try
            {
                // The context is disposed when this block ends. Every query here is materialized
                // inside it with ToList, FirstOrDefault, Sum or Count, so no deferred query
                // escapes the block.
                using (MobileApp_Entities dc = new MobileApp_Entities())
                {
                    // Only the first row the procedure returns is used, even when the email maps
                    // to more than one merchant id.
                    var dataRecords = dc.usp_MultipleMobileMerchantIdByEmailId(recordRequest.LoggedInUserName, recordRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(dataRecords, null))
                    {
                        // The language comes from the helper held in objDLDetails, using the
                        // user's own id and sub-user flag rather than the parent's.
                        merchantLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(dataRecords.UserId), Convert.ToBoolean(dataRecords.IsSubUser));
                    }
                    // Example: a sub-user with UserId 42 and Parent_UserId 7 gets userId 7, and an
                    // owner with UserId 7 also gets userId 7. Both therefore see the same
                    // merchant's registers.
                    if (dataRecords.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(dataRecords.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(dataRecords.UserId);
                    }
                    // Takes the time zone from the first merchant-info row only. It is looked up
                    // with the user's own id and sub-user flag.
                    MerchantTimeZone = dc.usp_MobileMerchantInfoByUserId(dataRecords.UserId, dataRecords.IsSubUser).Select(x => x.MerchantTimeZone).FirstOrDefault();
                    // First filter: keep rows that have a cash sale or a tip, have an assigned
                    // register, are house-register rows, or are house-allowed rows that have cash
                    // sales but no assignment. Rows with no activity and no register link are
                    // dropped here.
                    var lstEmployee = dc.usp_GetEmployeeCashDetails(dataRecords.UserId, dataRecords.IsSubUser, userId).Where(x => x.TotalCashSale > 0 || x.TotalTip > 0 || x.IsAssigned == 1 || (x.IsHouseRegister > 0 || (x.IsAllowHouse > 0 && x.TotalCashSale > 0 && x.IsAssigned == 0))).ToList();
                    var skipEmployees = false;
                    if (dataRecords.IsSubUser == true)
                    {

                        // Sub-users first see only employees who have an assigned register. Any
                        // rows left make this the final list.
                        lstEmployee = lstEmployee.Where(x => x.IsAssigned == 1).ToList();
                        if (lstEmployee != null && lstEmployee.Count > 0)
                        {
                            skipEmployees = true;
                        }
                        else
                        {

                            // First fallback: call the procedure again and keep unassigned rows
                            // with cash sales whose IsAllowHouse is 0, meaning rows outside the
                            // house flow.
                            if (lstEmployee.Count == 0)
                            {
                                lstEmployee = dc.usp_GetEmployeeCashDetails(dataRecords.UserId, dataRecords.IsSubUser, userId).Where(x => x.TotalCashSale > 0 && x.IsAllowHouse == 0 && x.IsAssigned == 0).ToList();
                                if (lstEmployee != null && lstEmployee.Count > 0)
                                {
                                    skipEmployees = true;
                                }
                                else
                                {
                                    // Second fallback: a broader filter that admits house rows
                                    // only when IsAllowHouse is 1. skipEmployees stays false on
                                    // this path, so the house branch below can still run for a
                                    // sub-user.
                                    lstEmployee = dc.usp_GetEmployeeCashDetails(dataRecords.UserId, dataRecords.IsSubUser, userId).Where(x => x.TotalCashSale > 0 || x.TotalTip > 0 || x.IsAssigned == 1 || ((x.IsHouseRegister > 0 && x.IsAllowHouse == 1) || (x.IsAllowHouse > 0 && x.IsAssigned == 0 && x.IsHouseRegister == 1 && (x.TotalCashSale > 0 || x.TotalTip > 0)))).ToList();
                                    if (lstEmployee.Count > 0)
                                    {
                                        skipEmployees = false;
                                    }
                                }
                            }
                        }
                    }
                    if (lstEmployee != null && lstEmployee.Count > 0)
                    {
                        List<GetCashRecords> listEmployeeCash = new List<GetCashRecords>();
                        if (lstEmployee != null && lstEmployee.Count > 0)
                        {

                            foreach (usp_GetEmployeeCashDetails_Result objEmployee in lstEmployee)
                            {
                                GetCashRecords objCashRecord = new GetCashRecords();
                                int RegisterId = 0;
                                if (objEmployee.IsAssigned == 1)
                                {
                                    // Takes the first active, non-deleted register assigned to
                                    // this employee under the merchant owner. If there is none,
                                    // the record stays unfilled and RegisterId stays 0.
                                    var employeeRegister = dc.AddRegister.Where(x => x.UserId == objEmployee.UserId && x.IsDeleted == false && x.IsActive == true && x.ParentUserId == userId && x.AssignTo == MobileAppStaticValue.AssignToEmployee).FirstOrDefault();
                                    if (employeeRegister != null)
                                    {
                                        objCashRecord.IsAllowHouse = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                        objCashRecord.IsAssigned = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                        objCashRecord.IsHouseRegister = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                        objCashRecord.EmailId = objEmployee.EmailId;
                                        objCashRecord.FirstName = objEmployee.FirstName;
                                        objCashRecord.LastName = objEmployee.LastName;
                                        objCashRecord.UserId = objEmployee.UserId;
                                        objCashRecord.UserName = objEmployee.UserName;
                                        objCashRecord.IsAdmin = Convert.ToBoolean(objEmployee.IsAdmin);
                                        objCashRecord.IsOwner = Convert.ToBoolean(objEmployee.IsOwner);
                                        objCashRecord.IsSubUser = Convert.ToBoolean(objEmployee.IsSubUser);
                                        objCashRecord.RoleID = objEmployee.RoleID ?? 0;
                                        objCashRecord.RoleName = objEmployee.RoleName;
                                        objCashRecord.TotalCashSale = Convert.ToDouble(objEmployee.TotalCash);
                                        objCashRecord.TotalCheckSale = Convert.ToDouble(objEmployee.TotalCheck);
                                        objCashRecord.TotalTipOnCard = Convert.ToDouble(objEmployee.TotalTip);
                                        objCashRecord.NoOfChecks = objEmployee.NoOfCheck ?? 0;
                                        objCashRecord.FirstInOutTime = string.IsNullOrEmpty(Convert.ToString(objEmployee.FirstInOutTime)) ? Convert.ToString(objEmployee.LastCashSubmittedDate) : Convert.ToString(objEmployee.FirstInOutTime);
                                        if (!string.IsNullOrEmpty(objCashRecord.FirstInOutTime))
                                        {
                                            objCashRecord.FirstInOutTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objCashRecord.FirstInOutTime), MerchantTimeZone));
                                        }

                                        RegisterId = employeeRegister.CT_UserId;
                                        objCashRecord.registerDetails = new RegisterDetail();
                                        objCashRecord.registerDetails.RegisterId = employeeRegister.CT_UserId;
                                        objCashRecord.registerDetails.RegisterName = employeeRegister.CT_UserName;
                                        objCashRecord.registerDetails.MacAddress = employeeRegister.MacAddress;
                                        objCashRecord.registerDetails.AssignTo = employeeRegister.AssignTo;
                                        objCashRecord.registerDetails.RoleId = employeeRegister.RoleId;
                                        objCashRecord.registerDetails.RoleName = employeeRegister.RoleName;
                                        objCashRecord.registerDetails.UserId = employeeRegister.UserId;
                                        objCashRecord.registerDetails.ParentUserId = employeeRegister.ParentUserId;
                                        objCashRecord.registerDetails.IsTPT = employeeRegister.IsTPT;
                                        objCashRecord.registerDetails.IsBluetooth = employeeRegister.IsBluetooth;
                                        objCashRecord.registerDetails.DeviceName = employeeRegister.DeviceName;
                                        objCashRecord.registerDetails.IsMerchantAssignHouse = employeeRegister.IsMerchantAssignHouse;
                                        objCashRecord.registerDetails.RegisterModifiedDate = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(employeeRegister.ModifiedDate), MerchantTimeZone));
                                        objCashRecord.registerDetails.RegisterCreatedDate = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(employeeRegister.CreatedDate), MerchantTimeZone));
                                    }
                                }
                                else if (objEmployee.IsHouseRegister == 1 && objEmployee.IsAllowHouse == 1)
                                {

                                    // House registers are the merchant's active, non-deleted
                                    // registers whose UserId is 0 and whose AssignTo is the house
                                    // constant.
                                    List<AddRegister> lstHouseRegister = dc.AddRegister.Where(x => x.UserId == 0 && x.IsDeleted == false && x.IsActive == true && x.ParentUserId == userId && x.AssignTo == MobileAppStaticValue.AssignToHouse).ToList();
                                    // Runs only for the first house row reached while
                                    // skipEmployees is false. Later house rows in lstEmployee fail
                                    // this test and keep RegisterId 0, so the house record built
                                    // here is the only one returned.
                                    if (lstHouseRegister != null && lstHouseRegister.Count > 0 && !skipEmployees)
                                    {
                                        RegisterId = 0;
                                        if (!skipEmployees)
                                        {
                                            // Set before the loop so that no later row in
                                            // lstEmployee enters this branch again during the
                                            // call.
                                            skipEmployees = true;

                                            // Every pass overwrites the same objCashRecord and its
                                            // registerDetails. With several house registers, the
                                            // record leaves the loop describing the last one in
                                            // list order, and RegisterId is that register's id.
                                            foreach (AddRegister objRegisters in lstHouseRegister)
                                            {
                                                objCashRecord.FirstName = MobileAppStaticValue.AssignToHouse;
                                                objCashRecord.UserName = MobileAppStaticValue.AssignToHouse;
                                                objCashRecord.IsAllowHouse = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                                objCashRecord.IsAssigned = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                                objCashRecord.IsHouseRegister = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                                if (dataRecords.IsSubUser == true)
                                                {
                                                    // Sums cash sales over house rows tied to this
                                                    // register. Example: register 5 with two unassigned
                                                    // house rows of 30 and 20 gives TotalCashSale 50,
                                                    // and a register with no such rows gives 0.
                                                    objCashRecord.TotalCashSale = Convert.ToDouble(dc.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsHouseRegister == 1 && x.TotalCashSale > 0 && x.IsAssigned == 0 && x.IsAllowHouse > 0 && x.RegisterId == objRegisters.CT_UserId).Sum(x => x.TotalCashSale) ?? 0);
                                                    objCashRecord.TotalTipOnCard = Convert.ToDouble(dc.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsHouseRegister == 1 && x.TotalTip > 0 && x.IsAssigned == 0 && x.IsAllowHouse > 0 && x.RegisterId == objRegisters.CT_UserId).Sum(x => x.TotalTip) ?? 0);
                                                    objCashRecord.TotalCheckSale = Convert.ToDouble(dc.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsHouseRegister == 1 && x.TotalCheck > 0 && x.IsAssigned == 0 && x.IsAllowHouse > 0 && x.RegisterId == objRegisters.CT_UserId).Sum(x => x.TotalCheck) ?? 0);
                                                    objCashRecord.FirstInOutTime = string.IsNullOrEmpty(Convert.ToString(objEmployee.FirstInOutTime)) ? Convert.ToString(objEmployee.LastCashSubmittedDate) : Convert.ToString(objEmployee.FirstInOutTime);
                                                    if (!string.IsNullOrEmpty(objCashRecord.FirstInOutTime))
                                                    {
                                                        objCashRecord.FirstInOutTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objCashRecord.FirstInOutTime), MerchantTimeZone));
                                                    }
                                                }
                                                else
                                                {
                                                    objCashRecord.TotalCashSale = Convert.ToDouble(lstEmployee.Where(x => x.IsHouseRegister == 1 && x.TotalCashSale > 0 && x.IsAssigned == 0 && x.IsAllowHouse == 1 && x.RegisterId == objRegisters.CT_UserId).Sum(x => x.TotalCashSale) ?? 0);
                                                    objCashRecord.TotalTipOnCard = Convert.ToDouble(lstEmployee.Where(x => x.IsHouseRegister == 1 && x.TotalTip > 0 && x.IsAssigned == 0 && x.IsAllowHouse == 1 && x.RegisterId == objRegisters.CT_UserId).Sum(x => x.TotalTip) ?? 0);
                                                    objCashRecord.TotalCheckSale = Convert.ToDouble(dc.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsHouseRegister == 1 && x.TotalCheck > 0 && x.IsAssigned == 0 && x.IsAllowHouse > 0 && x.RegisterId == objRegisters.CT_UserId).Sum(x => x.TotalCheck) ?? 0);
                                                    objCashRecord.FirstInOutTime = string.IsNullOrEmpty(Convert.ToString(objEmployee.FirstInOutTime)) ? Convert.ToString(objEmployee.LastCashSubmittedDate) : Convert.ToString(objEmployee.FirstInOutTime);
                                                    if (!string.IsNullOrEmpty(objCashRecord.FirstInOutTime))
                                                    {
                                                        objCashRecord.FirstInOutTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objCashRecord.FirstInOutTime), MerchantTimeZone));
                                                    }
                                                }
                                                RegisterId = objRegisters.CT_UserId;
                                                objCashRecord.registerDetails = new RegisterDetail();
                                                objCashRecord.registerDetails.RegisterId = objRegisters.CT_UserId;
                                                objCashRecord.registerDetails.RegisterName = objRegisters.CT_UserName;
                                                objCashRecord.registerDetails.MacAddress = objRegisters.MacAddress;
                                                objCashRecord.registerDetails.AssignTo = objRegisters.AssignTo;
                                                objCashRecord.registerDetails.RoleId = objRegisters.RoleId;
                                                objCashRecord.registerDetails.RoleName = objRegisters.RoleName;
                                                objCashRecord.registerDetails.UserId = objRegisters.UserId;
                                                objCashRecord.registerDetails.ParentUserId = objRegisters.ParentUserId;
                                                objCashRecord.registerDetails.IsTPT = objRegisters.IsTPT;
                                                objCashRecord.registerDetails.IsBluetooth = objRegisters.IsBluetooth;
                                                objCashRecord.registerDetails.DeviceName = objRegisters.DeviceName;
                                                objCashRecord.registerDetails.IsMerchantAssignHouse = objRegisters.IsMerchantAssignHouse;
                                                objCashRecord.registerDetails.RegisterModifiedDate = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objRegisters.ModifiedDate), MerchantTimeZone));
                                                objCashRecord.registerDetails.RegisterCreatedDate = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objRegisters.CreatedDate), MerchantTimeZone));
                                                // Lists the unassigned house employees tied to this
                                                // register from a fresh owner-scoped call. A row is
                                                // listed even when its cash sale is 0.
                                                var listHouseEmpData = new List<HouseRegisterEmployee>();
                                                var lisEmployees = dc.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsAllowHouse == 1 && x.IsHouseRegister == 1 && x.IsAssigned == 0 && x.RegisterId == objRegisters.CT_UserId).ToList();
                                                if (lisEmployees != null && lisEmployees.Count > 0)
                                                {
                                                    foreach (usp_GetEmployeeCashDetails_Result personal in lisEmployees)
                                                    {
                                                        var objHoueEmployee = new HouseRegisterEmployee();
                                                        objHoueEmployee.EmployeeFirstName = personal.FirstName;
                                                        objHoueEmployee.EmployeeId = personal.UserId;
                                                        objHoueEmployee.EmployeeName = personal.UserName;
                                                        objHoueEmployee.TotalCashSale = Convert.ToDouble(personal.TotalCashSale);
                                                        listHouseEmpData.Add(objHoueEmployee);
                                                    }
                                                    // The list is assigned only when at least one
                                                    // employee is found. When none is found,
                                                    // houseRegisterEmployees keeps whatever an earlier
                                                    // pass of this loop set.
                                                    objCashRecord.houseRegisterEmployees = listHouseEmpData;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (objEmployee.IsAssigned == 0 && objEmployee.IsHouseRegister == 0)
                                {
                                    RegisterId = 0;
                                    objCashRecord.IsAllowHouse = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                    objCashRecord.IsAssigned = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                    objCashRecord.IsHouseRegister = Convert.ToBoolean(objEmployee.IsAllowHouse);
                                    objCashRecord.EmailId = objEmployee.EmailId;
                                    objCashRecord.FirstName = objEmployee.FirstName;
                                    objCashRecord.LastName = objEmployee.LastName;
                                    objCashRecord.UserId = objEmployee.UserId;
                                    objCashRecord.UserName = objEmployee.UserName;
                                    objCashRecord.IsAdmin = Convert.ToBoolean(objEmployee.IsAdmin);
                                    objCashRecord.IsOwner = Convert.ToBoolean(objEmployee.IsOwner);
                                    objCashRecord.IsSubUser = Convert.ToBoolean(objEmployee.IsSubUser);
                                    objCashRecord.RoleID = objEmployee.RoleID ?? 0;
                                    objCashRecord.RoleName = objEmployee.RoleName;
                                    objCashRecord.TotalCashSale = Convert.ToDouble(objEmployee.TotalCash);
                                    objCashRecord.TotalCheckSale = Convert.ToDouble(objEmployee.TotalCheck);
                                    objCashRecord.TotalTipOnCard = Convert.ToDouble(objEmployee.TotalTip);
                                    objCashRecord.NoOfChecks = objEmployee.NoOfCheck ?? 0;
                                    objCashRecord.FirstInOutTime = string.IsNullOrEmpty(Convert.ToString(objEmployee.FirstInOutTime)) ? Convert.ToString(objEmployee.LastCashSubmittedDate) : Convert.ToString(objEmployee.FirstInOutTime);
                                    if (!string.IsNullOrEmpty(objCashRecord.FirstInOutTime))
                                    {
                                        objCashRecord.FirstInOutTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objCashRecord.FirstInOutTime), MerchantTimeZone));
                                    }
                                }
                                // A record backed by a register is added even when the register
                                // has no active cash records. In that case its totals stay as
                                // copied above.
                                if (RegisterId > 0)
                                {
                                    // Loads all active, non-deleted cash records for the register
                                    // once. Every total and count below is worked out in memory
                                    // from this list.
                                    var lstCashRegister = dc.CashRegisterRecords.Where(x => x.CT_UserId == RegisterId && x.isActive == true && x.isDeleted == false).ToList();
                                    if (lstCashRegister != null && lstCashRegister.Count > 0)
                                    {
                                        var BillsList = new List<BillsList>();
                                        var CoinsList = new List<CoinsList>();
                                        var objDenominationDetail = new DenominationDetail();
                                        int CTUserId = RegisterId;
                                        // The first in/out time becomes the earliest CreatedDate
                                        // among the register's records, shifted to the merchant
                                        // zone.
                                        objCashRecord.FirstInOutTime = Convert.ToString(lstCashRegister.OrderBy(x => x.CreatedDate).Select(x => x.CreatedDate).FirstOrDefault());
                                        if (!string.IsNullOrEmpty(objCashRecord.FirstInOutTime))
                                        {
                                            objCashRecord.FirstInOutTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objCashRecord.FirstInOutTime), MerchantTimeZone));
                                        }
                                        // The last withdrawal is the CashOutAmount of the newest
                                        // record by CreatedDate.
                                        objCashRecord.LastWithdrawalAmount = Convert.ToDouble(lstCashRegister.OrderByDescending(x => x.CreatedDate).Select(x => x.CashOutAmount).FirstOrDefault());
                                        // Reads the CreatedDate of the first non-deleted
                                        // CashRegister row for this register that is flagged
                                        // IsLastSubmitted.
                                        objCashRecord.LastSubmittedDate = Convert.ToString(dc.CashRegister.Where(x => x.RegisterId == CTUserId && x.IsDeleted == false && x.IsLastSubmitted == true).Select(x => x.CreatedDate).FirstOrDefault());
                                        // Cash-in records add to the sale totals copied from the
                                        // procedure. Example: a procedure TotalCash of 100 plus
                                        // two cash-in records of 40 and 10 gives TotalCashSale
                                        // 150.
                                        double TotalCashInSale = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.Reason == MobileAppStaticValue.CashInReason).Sum(x => x.TotalCash) ?? 0;
                                        double TotalCashInCheck = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.Reason == MobileAppStaticValue.CashInReason).Sum(x => x.TotalCheck) ?? 0;
                                        double TotalCashInTip = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.Reason == MobileAppStaticValue.CashInReason).Sum(x => x.TotalTipOnCard) ?? 0;
                                        int noOfCheck = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.Reason == MobileAppStaticValue.CashInReason).Sum(x => x.NoOfChecks) ?? 0;
                                        objCashRecord.TotalCashSale += TotalCashInSale;
                                        objCashRecord.TotalCheckSale += TotalCashInCheck;
                                        objCashRecord.TotalTipOnCard += TotalCashInTip;
                                        objCashRecord.NoOfChecks += noOfCheck;
                                        // Other-cash amounts are summed over every record that
                                        // isn't a cash-in record. The cash-in and cash-out sums
                                        // also skip records flagged isRegisterNew and are split by
                                        // IsCashOut.
                                        var TotalOtherCashAmount = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.Reason != MobileAppStaticValue.CashInReason).Sum(x => x.OtherCashAmount) ?? 0;
                                        var TotalCashInAmount = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.IsCashOut == false && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false).Sum(x => x.CashInAmount) ?? 0;
                                        var TotalCashOutAmount = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.IsCashOut == true && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false).Sum(x => x.CashOutAmount) ?? 0;

                                        // Each count is the number of records that have that
                                        // denomination selected, not a number of bills. Example:
                                        // three records with the 20 flag set give the entry Bill
                                        // "20", BillCount "3".
                                        int Selected_dollar_100_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_dollar_100).Count();
                                        int Selected_dollar_50_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_dollar_50).Count();
                                        int Selected_dollar_20_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_dollar_20).Count();
                                        int Selected_dollar_10_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_dollar_10).Count();
                                        int Selected_dollar_5_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_dollar_5).Count();
                                        int Selected_dollar_2_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.CT_UserId == CTUserId && x.isSelected_dollar_2).Count();
                                        int Selected_dollar_1_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_dollar_1).Count();
                                        objCashRecord.TotalCashOutAmount = Convert.ToDouble(TotalCashOutAmount);
                                        objCashRecord.TotalOtherCashAmount = Convert.ToDouble(TotalOtherCashAmount);
                                        objCashRecord.CashInAmount = Convert.ToDouble(TotalCashInAmount);
                                        // Only denominations with a count above 0 are listed, in
                                        // descending order from 100 to 1, with the values held as
                                        // strings.
                                        if (Selected_dollar_100_Count > 0)
                                        {
                                            BillsList _objDollar_100 = new BillsList();
                                            _objDollar_100.Bill = "100";
                                            _objDollar_100.BillCount = Convert.ToString(Selected_dollar_100_Count);
                                            BillsList.Add(_objDollar_100);
                                        }
                                        if (Selected_dollar_50_Count > 0)
                                        {
                                            BillsList _objDollar_50 = new BillsList();
                                            _objDollar_50.Bill = "50";
                                            _objDollar_50.BillCount = Convert.ToString(Selected_dollar_50_Count);
                                            BillsList.Add(_objDollar_50);
                                        }
                                        if (Selected_dollar_20_Count > 0)
                                        {
                                            BillsList _objDollar_20 = new BillsList();
                                            _objDollar_20.Bill = "20";
                                            _objDollar_20.BillCount = Convert.ToString(Selected_dollar_20_Count);
                                            BillsList.Add(_objDollar_20);
                                        }
                                        if (Selected_dollar_10_Count > 0)
                                        {
                                            BillsList _objDollar_10 = new BillsList();
                                            _objDollar_10.Bill = "10";
                                            _objDollar_10.BillCount = Convert.ToString(Selected_dollar_10_Count);
                                            BillsList.Add(_objDollar_10);
                                        }
                                        if (Selected_dollar_5_Count > 0)
                                        {
                                            BillsList _objDollar_5 = new BillsList();
                                            _objDollar_5.Bill = "5";
                                            _objDollar_5.BillCount = Convert.ToString(Selected_dollar_5_Count);
                                            BillsList.Add(_objDollar_5);
                                        }
                                        if (Selected_dollar_2_Count > 0)
                                        {
                                            BillsList _objDollar_2 = new BillsList();
                                            _objDollar_2.Bill = "2";
                                            _objDollar_2.BillCount = Convert.ToString(Selected_dollar_2_Count);
                                            BillsList.Add(_objDollar_2);
                                        }
                                        if (Selected_dollar_1_Count > 0)
                                        {
                                            BillsList _objDollar_1 = new BillsList();
                                            _objDollar_1.Bill = "1";
                                            _objDollar_1.BillCount = Convert.ToString(Selected_dollar_1_Count);
                                            BillsList.Add(_objDollar_1);
                                        }
                                        objDenominationDetail.Bills = BillsList;
                                        // Coin values are in cents and are added in descending
                                        // order from 50 to 1. As with the bills, a coin is listed
                                        // only when at least one record selects it.
                                        int Selected_coin_50c_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_coin_50c).Count();
                                        if (Selected_coin_50c_Count > 0)
                                        {
                                            CoinsList _objCoin_50 = new CoinsList();
                                            _objCoin_50.Coin = "50";
                                            _objCoin_50.CoinCount = Convert.ToString(Selected_coin_50c_Count);
                                            CoinsList.Add(_objCoin_50);
                                        }
                                        int Selected_coin_25c_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_coin_25c).Count();
                                        if (Selected_coin_25c_Count > 0)
                                        {
                                            CoinsList _objCoin_25 = new CoinsList();
                                            _objCoin_25.Coin = "25";
                                            _objCoin_25.CoinCount = Convert.ToString(Selected_coin_25c_Count);
                                            CoinsList.Add(_objCoin_25);
                                        }
                                        int Selected_coin_10c_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_coin_10c).Count();
                                        if (Selected_coin_10c_Count > 0)
                                        {
                                            CoinsList _objCoin_10 = new CoinsList();
                                            _objCoin_10.Coin = "10";
                                            _objCoin_10.CoinCount = Convert.ToString(Selected_coin_10c_Count);
                                            CoinsList.Add(_objCoin_10);
                                        }
                                        int Selected_coin_5c = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_coin_5c).Count();
                                        if (Selected_coin_5c > 0)
                                        {
                                            CoinsList _objCoin_5 = new CoinsList();
                                            _objCoin_5.Coin = "5";
                                            _objCoin_5.CoinCount = Convert.ToString(Selected_coin_5c);
                                            CoinsList.Add(_objCoin_5);
                                        }
                                        int Selected_coin_1c_Count = lstCashRegister.Where(x => x.CT_UserId == CTUserId && x.isSelected_coin_1c).Count();
                                        if (Selected_coin_1c_Count > 0)
                                        {
                                            CoinsList _objCoin_1 = new CoinsList();
                                            _objCoin_1.Coin = "1";
                                            _objCoin_1.CoinCount = Convert.ToString(Selected_coin_1c_Count);
                                            CoinsList.Add(_objCoin_1);
                                        }
                                        objDenominationDetail.Coins = CoinsList;
                                        objCashRecord.Denomination = objDenominationDetail;
                                    }
                                    // Register-backed records are always kept, whatever their
                                    // totals.
                                    listEmployeeCash.Add(objCashRecord);
                                }
                                else
                                {
                                    if (objCashRecord.TotalCashSale > 0 || objCashRecord.TotalCashInAmount > 0 || objCashRecord.TotalCashOutAmount > 0 || objCashRecord.FirstName == MobileAppStaticValue.AssignToHouse)
                                    {
                                        listEmployeeCash.Add(objCashRecord);
                                    }
                                }
                            }
                        }
                        else
                        {
                            responseModel.Message = GenericHandler.GetResourceValue("RecordNotFound", merchantLanguage);
                            responseModel.Status = GenericHandler.GetResourceValue("Failed", merchantLanguage);
                            responseModel.StatusCode = Convert.ToInt32(MobileAppStaticValue.statusCodeFailed);
                        }
                        if (listEmployeeCash.Count > 0)
                        {
                            responseModel.ResponseData = listEmployeeCash.ToList();
                            responseModel.Status = GenericHandler.GetResourceValue("Success", merchantLanguage);
                            responseModel.StatusCode = Convert.ToInt32(MobileAppStaticValue.statusCodeSuccess);
                            responseModel.Message = GenericHandler.GetResourceValue("Success", merchantLanguage);
                        }
                        else
                        {
                            responseModel.Message = GenericHandler.GetResourceValue("RecordNotFound", merchantLanguage);
                            responseModel.Status = GenericHandler.GetResourceValue("Failed", merchantLanguage);
                            responseModel.StatusCode = Convert.ToInt32(MobileAppStaticValue.statusCodeFailed);
                        }
                    }
                    else
                    {
                        // Reached when the filters leave no employee rows.
                        responseModel.Message = GenericHandler.GetResourceValue("RecordNotFound", merchantLanguage);
                        responseModel.Status = GenericHandler.GetResourceValue("Failed", merchantLanguage);
                        responseModel.StatusCode = Convert.ToInt32(MobileAppStaticValue.statusCodeFailed);

                    }


                }
            }
            catch (Exception ex)
            {

                // Any exception in the block, including a failing database call, is logged. It is
                // then reported as "RecordNotFound" in whatever language had been resolved by that
                // point.
                ErrorLogging.LogError(ex);
                responseModel.Message = GenericHandler.GetResourceValue("RecordNotFound", merchantLanguage);
                responseModel.Status = GenericHandler.GetResourceValue("Failed", merchantLanguage);
                responseModel.StatusCode = Convert.ToInt32(MobileAppStaticValue.statusCodeFailed);
            }
            // Returns the single response object, filled by the success path, a failure path or
            // the catch block.
            return responseModel;
        }
    }
}
