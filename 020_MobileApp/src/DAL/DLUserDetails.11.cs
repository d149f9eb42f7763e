/*
 * Builds a cash-register report for the logged-in merchant by combining one "open" entry per
 * active register with "closed" entries taken from final cash-count records. GetRegistersReports
 * first resolves the merchant, its language and its time zone through stored procedures, and maps
 * a sub-user to its parent account. It then reads registers, employee cash details and
 * cash-in/cash-out records to compute running totals for each register. Closed entries are read
 * from FinalCashRegister from a start date onward, optionally paged, and each is filled in with
 * its register's details and its attached checks. One MobileApp_Entities context serves every
 * query, and any exception becomes a failed response instead of propagating.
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
        /// Returns open-register rows first, then closed cash counts newest first, all in
        /// ResponseData. Status and message strings are localized through
        /// GenericHandler.GetResourceValue with the merchant's language, which stays "USA" when the
        /// merchant lookup yields nothing or a failure happens before the language is read.
        /// </summary>
        public GetTransactionReportResponse GetRegistersReports(GetTransactionReportRequest request)
        {
            GetTransactionReportResponse response = new GetTransactionReportResponse();
            // Collects every entry for the response. Open-register entries are appended in the
            // register loop and closed entries after them, so in paged mode each page still
            // carries all open registers ahead of its slice of closed records.
            List<FinalCashCountRequest> objFinalCashCounts = new List<FinalCashCountRequest>();
            List<CheckDetails> lstCheckDetails = new List<CheckDetails>();
            // Account whose registers and cash counts are reported: the merchant itself, or the
            // parent account when the caller is a sub-user.
            Int32 userId = 0;
            String language = "USA";
            DateTime dtStartDate = new DateTime();
            // Paging outputs. Outside page mode these keep their initial zero and false values and
            // are returned as such.
            Boolean isDataLeft = false;

            Int32 lastIndex = 0;
            Int32 recordCount = 0;
            Int32 bufferSpace = 0;
            Int32 totalRowAfterSkip = 0;
            String strUserTimeZone = string.Empty;
            // A non-positive RowCount leaves recordCount, the page size, at 0.
            if (Convert.ToInt32(request.RowCount) > 0)
            {
                recordCount = Convert.ToInt32(request.RowCount);
            }
            // Number of closed records to skip is the page size times the page index. For example,
            // RowCount 10 and PacketCount 2 give 20, so the page starts at the 21st closed record.
            // A non-positive PacketCount skips nothing.
            if (Convert.ToInt32(request.PacketCount) > 0)
            {
                totalRowAfterSkip = recordCount * Convert.ToInt32(request.PacketCount);
            }
            try
            {
                using (MobileApp_Entities objEntities = new MobileApp_Entities())
                {
                    // Resolves the merchant entry from the login name and parent id; only the
                    // first row returned by the stored procedure is used.
                    var getMobileMerchantDetail = objEntities.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(getMobileMerchantDetail, null))
                    {
                        // Language is read with the resolved merchant's own id and sub-user flag,
                        // and it localizes every message set later, including the one in the catch
                        // block.
                        language = objDLDetails.GetUserLanguage(Convert.ToInt32(getMobileMerchantDetail.UserId), Convert.ToBoolean(getMobileMerchantDetail.IsSubUser));
                    }
                    // Sub-users report under their parent's account, because registers and cash
                    // counts below are filtered by ParentUserId == userId.
                    if (getMobileMerchantDetail.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(getMobileMerchantDetail.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(getMobileMerchantDetail.UserId);
                    }
                    // The time zone is looked up with the caller's own UserId and IsSubUser flag,
                    // not the resolved userId. It is used later to express each close time in the
                    // merchant's zone.
                    strUserTimeZone = objEntities.usp_MobileMerchantInfoByUserId(getMobileMerchantDetail.UserId, getMobileMerchantDetail.IsSubUser).Select(x => x.MerchantTimeZone).FirstOrDefault();
                    // Blank or single-space values fall back to the current UTC time. Any other
                    // text is parsed by Convert.ToDateTime using the current culture, and
                    // unparsable text throws into the catch below, which produces a failed
                    // response.
                    if ((!string.IsNullOrEmpty(request.StartDateTime) && request.StartDateTime != null) && request.StartDateTime != " ")
                    {
                        dtStartDate = Convert.ToDateTime(request.StartDateTime);
                    }
                    else
                    {
                        dtStartDate = DateTime.UtcNow;
                    }
                    // Only active, non-deleted registers of the account are reported. An account
                    // with none ends the call early with a not-found failure, even if closed cash
                    // counts exist for it.
                    var getRegisters = objEntities.AddRegister.Where(x => x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false).ToList();
                    if (getRegisters == null || !(getRegisters.Count > 0))
                    {

                        // No entries are returned in this case, neither open registers nor closed
                        // counts.
                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;

                        return response;
                    }
                    if (getRegisters != null && getRegisters.Count > 0)
                    {
                        // Each active register yields one entry marked as open. Its totals are
                        // computed from employee cash details and cash-in/cash-out records, not
                        // read from a saved count.
                        foreach (var objRegisters in getRegisters)
                        {
                            var objFinalCashCountRequest = new FinalCashCountRequest();
                            objFinalCashCountRequest.RegisterId = objRegisters.CT_UserId;
                            objFinalCashCountRequest.RegisterName = objRegisters.CT_UserName;
                            objFinalCashCountRequest.MacAddress = objRegisters.MacAddress;
                            objFinalCashCountRequest.AssignTo = objRegisters.AssignTo;
                            objFinalCashCountRequest.RoleId = objRegisters.RoleId;
                            objFinalCashCountRequest.RoleName = objRegisters.RoleName;
                            objFinalCashCountRequest.UserId = objRegisters.UserId;
                            objFinalCashCountRequest.ParentUserId = objRegisters.ParentUserId;
                            objFinalCashCountRequest.IsTPT = objRegisters.IsTPT;
                            objFinalCashCountRequest.IsBluetooth = objRegisters.IsBluetooth;
                            objFinalCashCountRequest.DeviceName = objRegisters.DeviceName;
                            objFinalCashCountRequest.CreatedDateTime = Convert.ToString(objRegisters.CreatedDate);
                            objFinalCashCountRequest.RegisterCreatedDate = Convert.ToString(objRegisters.CreatedDate);
                            // Entries from this loop are always marked open; the closed status is
                            // set only on entries built from FinalCashRegister further down.
                            objFinalCashCountRequest.RegisterStatus = MobileAppStaticValue.OpenRegister;
                            // House registers take their sale total from house-eligible employees
                            // not assigned to a register. Other registers take it from assigned
                            // employees' rows and show the register user's name.
                            if (objFinalCashCountRequest.AssignTo == MobileAppStaticValue.AssignToHouse)
                            {
                                objFinalCashCountRequest.UserName = MobileAppStaticValue.AssignToHouse;
                                var objHouseRegisterEmployees = new List<HouseRegisterEmployee>();
                                double dblTotalCashSalesHouse = 0;
                                // Keeps rows flagged as allowed for house, on a house register,
                                // not assigned, and tied to this register id. The stored procedure
                                // is called with userId both as the user and as the parent
                                // argument, with the sub-user flag false.
                                var getEmployeeCashDetails = objEntities.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsAllowHouse == 1 && x.IsHouseRegister == 1 && x.IsAssigned == 0 && x.RegisterId == objRegisters.CT_UserId).ToList();

                                if (getEmployeeCashDetails != null && getEmployeeCashDetails.Count > 0)
                                {
                                    foreach (var objEmployeCashInfo in getEmployeeCashDetails)
                                    {
                                        var objEmployeCashDetails = new HouseRegisterEmployee();
                                        objEmployeCashDetails.EmployeeFirstName = objEmployeCashInfo.FirstName;
                                        objEmployeCashDetails.EmployeeId = objEmployeCashInfo.UserId;
                                        objEmployeCashDetails.EmployeeName = objEmployeCashInfo.UserName;
                                        objEmployeCashDetails.TotalCashSale = Convert.ToDouble(objEmployeCashInfo.TotalCashSale);
                                        // Running total kept as a double. For example, two
                                        // employees with 40.5 and 10 give "50.5". With no matching
                                        // rows the total stays 0 and the string "0" is still set,
                                        // while houseRegisterEmployees is left unset.
                                        dblTotalCashSalesHouse = dblTotalCashSalesHouse + Convert.ToDouble(objEmployeCashInfo.TotalCashSale);
                                        objHouseRegisterEmployees.Add(objEmployeCashDetails);
                                    }
                                    objFinalCashCountRequest.houseRegisterEmployees = objHouseRegisterEmployees;
                                }
                                objFinalCashCountRequest.TotalCashSale = Convert.ToString(dblTotalCashSalesHouse);
                                // Loaded once per register, then filtered in memory into cash-in
                                // and cash-out totals. When the register has no active records,
                                // both totals stay unset.
                                var cashInCashOutInformationHouse = objEntities.CashRegisterRecords.Where(x => x.CT_UserId == objRegisters.CT_UserId && x.isActive == true && x.isDeleted == false).ToList();
                                if (cashInCashOutInformationHouse != null && cashInCashOutInformationHouse.Count > 0)
                                {
                                    // Cash-in sums CashInAmount over non-cash-out records, leaving
                                    // out those with the CashInReason reason and those flagged
                                    // isRegisterNew. The cash-out total on the next statement
                                    // applies the same exclusions to cash-out records. The test
                                    // isRegisterNew != true also keeps records whose flag is null.
                                    objFinalCashCountRequest.TotalCashInAmount = Convert.ToString(cashInCashOutInformationHouse.Where(x => x.CT_UserId == objRegisters.CT_UserId && x.IsCashOut == false && x.Reason != MobileAppStaticValue.CashInReason
                                    && x.isRegisterNew != true).Sum(x => x.CashInAmount).GetValueOrDefault());
                                    objFinalCashCountRequest.TotalCashOutAmount = Convert.ToString(cashInCashOutInformationHouse.Where(x => x.CT_UserId == objRegisters.CT_UserId && x.IsCashOut == true && x.Reason != MobileAppStaticValue.CashInReason
                                    && x.isRegisterNew != true).Sum(x => x.CashOutAmount).GetValueOrDefault());
                                }
                            }
                            else
                            {
                                // For registers not assigned to the house, the name comes from the
                                // register's UserId, and a null id is passed as 0.
                                objFinalCashCountRequest.UserName = objDLDetails.getEmployeeNameById(objEntities, objRegisters.UserId.GetValueOrDefault(), true);
                                // Keeps rows with IsAssigned above 0 on non-house registers. The
                                // last clause keeps any row whose IsSubUser is 0 or 1, whatever
                                // its sale and tip values. The total is the sum of TotalCashSale
                                // over every kept row, and it is "0" when none remain.
                                var getEmployeeCashDetailsEmployee = objEntities.usp_GetEmployeeCashDetails(getMobileMerchantDetail.UserId, getMobileMerchantDetail.IsSubUser, userId).Where(x => x.IsAssigned > 0 && x.IsHouseRegister == 0 &&
                                (x.TotalCashSale > 0 || x.TotalTip > 0 || x.IsSubUser == 0 || x.IsSubUser == 1)).ToList();
                                if (getEmployeeCashDetailsEmployee != null)
                                {
                                    objFinalCashCountRequest.TotalCashSale = Convert.ToString(getEmployeeCashDetailsEmployee.Sum(x => x.TotalCashSale).GetValueOrDefault());
                                }
                                var cashInCashOutInformationEmployee = objEntities.CashRegisterRecords.Where(x => x.CT_UserId == objRegisters.CT_UserId && x.isActive == true && x.isDeleted == false).ToList();
                                if (cashInCashOutInformationEmployee != null && cashInCashOutInformationEmployee.Count > 0)
                                {
                                    objFinalCashCountRequest.TotalCashInAmount = Convert.ToString(cashInCashOutInformationEmployee.Where(x => x.CT_UserId == objRegisters.CT_UserId && x.IsCashOut == false && x.Reason != MobileAppStaticValue.CashInReason
                                     && x.isRegisterNew != true).Sum(x => x.CashInAmount).GetValueOrDefault());
                                    objFinalCashCountRequest.TotalCashOutAmount = Convert.ToString(cashInCashOutInformationEmployee.Where(x => x.CT_UserId == objRegisters.CT_UserId && x.IsCashOut == true && x.Reason != MobileAppStaticValue.CashInReason
                                    && x.isRegisterNew != true).Sum(x => x.CashOutAmount).GetValueOrDefault());
                                }
                            }
                            // The open entry is added even when no totals could be computed; unset
                            // totals keep their defaults.
                            objFinalCashCounts.Add(objFinalCashCountRequest);
                        }
                    }

                    // Closed cash counts created at or after the start date, newest ID first. The
                    // whole list is loaded before paging, so the Skip and Take below run in
                    // memory.
                    var getCashClose = objEntities.FinalCashRegister.Where(x => x.CreatedDateTime >= dtStartDate && x.ParentUserId == userId && x.IsActive == true && x.IsDeleted == false).OrderByDescending(x => x.ID).ToList();
                    // Page mode cuts the closed list to one page and fills the paging outputs. The
                    // else branch returns all closed records with zero paging values, and both
                    // branches map each record the same way.
                    if (request.IsPageSetUp)
                    {
                        if (getCashClose != null && getCashClose.Count > 0)
                        {
                            // With a page size of 0, at most one record is taken after the skip.
                            if (recordCount != 0)
                            {
                                getCashClose = getCashClose.Skip(totalRowAfterSkip).Take(recordCount).ToList();
                            }
                            else
                            {
                                getCashClose = getCashClose.Skip(totalRowAfterSkip).Take(recordCount + 1).ToList();
                            }
                            // A full page is taken to mean more rows may follow, so isDataLeft is
                            // true even when that page is exactly the last one. For example, a
                            // page size of 10, PacketCount 2 and 10 returned records give
                            // bufferSpace 10 and lastIndex 20/10+1 = 3. With 7 records returned,
                            // isDataLeft is false and both values are 0.
                            if (getCashClose.Count == recordCount)
                            {
                                isDataLeft = true;
                            }
                            bufferSpace = isDataLeft == true ? recordCount : 0;
                            // The next page index is derived from the skip: skipped rows divided
                            // by the page size, plus one.
                            lastIndex = isDataLeft == true ? (totalRowAfterSkip / recordCount) + 1 : 0;

                        }

                        if (getCashClose != null && getCashClose.Count > 0)
                        {

                            // Each closed count becomes an entry marked closed. Its register
                            // details come from a separate AddRegister lookup for each record, and
                            // that lookup does not filter on active or deleted flags.
                            foreach (var finalCashRegister in getCashClose)
                            {
                                var objFinalCashCountRequest = new FinalCashCountRequest();
                                // A count whose register is not found keeps its register-derived
                                // fields unset, but the count's own data below is still filled in.
                                var objRegisters = objEntities.AddRegister.Where(x => x.CT_UserId == finalCashRegister.RegisterId).FirstOrDefault();
                                if (objRegisters != null)
                                {
                                    objFinalCashCountRequest.RegisterId = objRegisters.CT_UserId;
                                    objFinalCashCountRequest.RegisterName = objRegisters.CT_UserName;
                                    objFinalCashCountRequest.MacAddress = objRegisters.MacAddress;
                                    objFinalCashCountRequest.AssignTo = objRegisters.AssignTo;
                                    objFinalCashCountRequest.IsTPT = objRegisters.IsTPT;
                                    objFinalCashCountRequest.IsBluetooth = objRegisters.IsBluetooth;
                                    objFinalCashCountRequest.DeviceName = objRegisters.DeviceName;
                                    objFinalCashCountRequest.RegisterCreatedDate = Convert.ToString(objRegisters.CreatedDate);
                                    objFinalCashCountRequest.CreatedDateTime = Convert.ToString(objRegisters.CreatedDate);
                                    objFinalCashCountRequest.UserId = objRegisters.UserId;
                                    // AssignTo values other than the house and employee constants
                                    // leave UserName unset.
                                    if (objRegisters.AssignTo == MobileAppStaticValue.AssignToHouse)
                                    {
                                        objFinalCashCountRequest.UserName = MobileAppStaticValue.AssignToHouse;
                                    }
                                    if (objRegisters.AssignTo == MobileAppStaticValue.AssignToEmployee)
                                    {

                                        objFinalCashCountRequest.UserName = objDLDetails.getEmployeeNameById(objEntities, objRegisters.UserId.GetValueOrDefault(), true);
                                    }
                                    objFinalCashCountRequest.RoleId = objRegisters.RoleId;
                                    objFinalCashCountRequest.RoleName = objRegisters.RoleName;
                                }
                                objFinalCashCountRequest.RegisterStatus = MobileAppStaticValue.CloseRegister;
                                // The stored close time is converted with the merchant time zone
                                // read earlier, while CreatedDateTime below keeps the unconverted
                                // value as text.
                                objFinalCashCountRequest.RegisterCloseDateTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(finalCashRegister.CreatedDateTime), strUserTimeZone));


                                objFinalCashCountRequest.ActualTotalCash = Convert.ToString(finalCashRegister.ActualTotalCash);
                                objFinalCashCountRequest.ActualTotalCheck = Convert.ToString(finalCashRegister.ActualTotalCheck);
                                objFinalCashCountRequest.ActualTotalTip = Convert.ToString(finalCashRegister.ActualTotalTip);
                                // From here on, UserId, CreatedDateTime and RegisterId set from
                                // the register above are overwritten with the count's own values,
                                // so the count record wins when both exist. A null RegisterId
                                // becomes 0.
                                objFinalCashCountRequest.CashSaleUserId = finalCashRegister.CashSaleUserId;
                                objFinalCashCountRequest.UserId = finalCashRegister.UserId;
                                objFinalCashCountRequest.IsSubUser = finalCashRegister.IsSubUser;
                                // A CashSaleUserId of 0 shows the house label. A null id also
                                // compares unequal to 0 in C#, so it takes the lookup path with id
                                // 0.
                                objFinalCashCountRequest.EmployeeName = finalCashRegister.CashSaleUserId != 0 ? objDLDetails.getEmployeeFirstNameById(objEntities, finalCashRegister.CashSaleUserId.GetValueOrDefault(), true) : MobileAppStaticValue.AssignToHouse;
                                objFinalCashCountRequest.ParentUserId = finalCashRegister.ParentUserId;
                                objFinalCashCountRequest.CreatedDateTime = Convert.ToString(finalCashRegister.CreatedDateTime);

                                objFinalCashCountRequest.RegisterId = finalCashRegister.RegisterId.GetValueOrDefault();
                                objFinalCashCountRequest.TotalCashAmount = Convert.ToString(finalCashRegister.TotalCashAmount);
                                objFinalCashCountRequest.TotalCashSale = Convert.ToString(finalCashRegister.TotalCashSale);
                                objFinalCashCountRequest.TotalCashInAmount = Convert.ToString(finalCashRegister.TotalCashInAmount);
                                objFinalCashCountRequest.TotalCashOutAmount = Convert.ToString(finalCashRegister.TotalCashOutAmount);
                                objFinalCashCountRequest.TotalCheckAmount = Convert.ToString(finalCashRegister.TotalCheckAmount);
                                objFinalCashCountRequest.TotalTipOnCard = Convert.ToString(finalCashRegister.TotalTipOnCard);
                                objFinalCashCountRequest.ExtraCashAmount = Convert.ToString(finalCashRegister.ExtraCashAmount);
                                objFinalCashCountRequest.TotalAmount = Convert.ToString(finalCashRegister.TotalAmount);
                                // Denomination counts that are null become 0.
                                objFinalCashCountRequest.Count_dollar_100 = finalCashRegister.Count_dollar_100.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_50 = finalCashRegister.Count_dollar_50.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_20 = finalCashRegister.Count_dollar_20.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_10 = finalCashRegister.Count_dollar_10.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_5 = finalCashRegister.Count_dollar_5.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_2 = finalCashRegister.Count_dollar_2.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_1 = finalCashRegister.Count_dollar_1.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_50c = finalCashRegister.Count_coin_50c.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_25c = finalCashRegister.Count_coin_25c.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_10c = finalCashRegister.Count_coin_10c.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_5c = finalCashRegister.Count_coin_5c.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_1c = finalCashRegister.Count_coin_1c.GetValueOrDefault();
                                objFinalCashCountRequest.IsCountWithDenomination = finalCashRegister.IsCountWithDenomination;
                                objFinalCashCountRequest.CashCountId = finalCashRegister.ID;
                                objFinalCashCountRequest.IsActive = finalCashRegister.IsActive;
                                objFinalCashCountRequest.IsDeleted = finalCashRegister.IsDeleted;
                                objFinalCashCountRequest.CashCountId = finalCashRegister.ID;


                                // Checks are loaded by the count's ID, with one query per closed
                                // record. A count with none leaves Checks unset, not set to an
                                // empty list.
                                var getChkDetails = objEntities.CheckDetail.Where(x => x.CashCountId == finalCashRegister.ID).ToList();
                                if (getChkDetails != null && getChkDetails.Count > 0)
                                {
                                    // A new list for each count keeps each entry's checks
                                    // separate, because the variable is declared outside the loop
                                    // and would otherwise be shared between entries.
                                    lstCheckDetails = new List<CheckDetails>();
                                    foreach (var objCheckInfo in getChkDetails)
                                    {
                                        var objCheckDetails = new CheckDetails();
                                        objCheckDetails.CheckId = objCheckInfo.CheckId;
                                        objCheckDetails.CheckNumber = objCheckInfo.CheckNumber;
                                        objCheckDetails.CheckAmount = Convert.ToString(objCheckInfo.CheckAmount);
                                        objCheckDetails.CashCountId = objCheckInfo.CashCountId;
                                        lstCheckDetails.Add(objCheckDetails);
                                    }
                                    if (lstCheckDetails != null && lstCheckDetails.Count > 0)
                                    {
                                        objFinalCashCountRequest.Checks = lstCheckDetails;
                                    }
                                }
                                objFinalCashCounts.Add(objFinalCashCountRequest);
                            }
                        }
                        // Success needs at least one entry. Because open-register entries were
                        // added earlier, a page with no closed records still succeeds and carries
                        // only the open registers.
                        if (objFinalCashCounts != null && objFinalCashCounts.Count > 0)
                        {
                            response.ResponseData = objFinalCashCounts;
                            // When more data may be left, PacketCount carries the next page index
                            // and RowCount the page size; otherwise both are 0.
                            response.PacketCount = lastIndex;
                            response.RowCount = bufferSpace;
                            response.IsDataLeft = isDataLeft;
                            response.Status = GenericHandler.GetResourceValue("Success", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Message = GenericHandler.GetResourceValue("Success", language);
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // Without page setup, every closed count since the start date is mapped
                        // the same way as in the paged branch.
                        if (getCashClose != null && getCashClose.Count > 0)
                        {

                            foreach (var finalCashRegister in getCashClose)
                            {
                                var objFinalCashCountRequest = new FinalCashCountRequest();
                                var objRegisters = objEntities.AddRegister.Where(x => x.CT_UserId == finalCashRegister.RegisterId).FirstOrDefault();
                                if (objRegisters != null)
                                {
                                    objFinalCashCountRequest.RegisterId = objRegisters.CT_UserId;
                                    objFinalCashCountRequest.RegisterName = objRegisters.CT_UserName;
                                    objFinalCashCountRequest.MacAddress = objRegisters.MacAddress;
                                    objFinalCashCountRequest.AssignTo = objRegisters.AssignTo;
                                    objFinalCashCountRequest.IsTPT = objRegisters.IsTPT;
                                    objFinalCashCountRequest.IsBluetooth = objRegisters.IsBluetooth;
                                    objFinalCashCountRequest.DeviceName = objRegisters.DeviceName;
                                    objFinalCashCountRequest.RegisterCreatedDate = Convert.ToString(objRegisters.CreatedDate);
                                    objFinalCashCountRequest.CreatedDateTime = Convert.ToString(objRegisters.CreatedDate);
                                    objFinalCashCountRequest.UserId = objRegisters.UserId;
                                    if (objRegisters.AssignTo == MobileAppStaticValue.AssignToHouse)
                                    {
                                        objFinalCashCountRequest.UserName = MobileAppStaticValue.AssignToHouse;
                                    }
                                    if (objRegisters.AssignTo == MobileAppStaticValue.AssignToEmployee)
                                    {

                                        objFinalCashCountRequest.UserName = objDLDetails.getEmployeeNameById(objEntities, objRegisters.UserId.GetValueOrDefault(), true);
                                    }
                                    objFinalCashCountRequest.RoleId = objRegisters.RoleId;
                                    objFinalCashCountRequest.RoleName = objRegisters.RoleName;
                                }
                                objFinalCashCountRequest.RegisterStatus = MobileAppStaticValue.CloseRegister;
                                // The close time is converted with the merchant's time zone, as in
                                // the paged branch, and the raw value is kept in CreatedDateTime.
                                objFinalCashCountRequest.RegisterCloseDateTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(finalCashRegister.CreatedDateTime), strUserTimeZone));


                                objFinalCashCountRequest.ActualTotalCash = Convert.ToString(finalCashRegister.ActualTotalCash);
                                objFinalCashCountRequest.ActualTotalCheck = Convert.ToString(finalCashRegister.ActualTotalCheck);
                                objFinalCashCountRequest.ActualTotalTip = Convert.ToString(finalCashRegister.ActualTotalTip);
                                objFinalCashCountRequest.CashSaleUserId = finalCashRegister.CashSaleUserId;
                                objFinalCashCountRequest.UserId = finalCashRegister.UserId;
                                objFinalCashCountRequest.IsSubUser = finalCashRegister.IsSubUser;
                                objFinalCashCountRequest.EmployeeName = finalCashRegister.CashSaleUserId != 0 ? objDLDetails.getEmployeeFirstNameById(objEntities, finalCashRegister.CashSaleUserId.GetValueOrDefault(), true) : MobileAppStaticValue.AssignToHouse;
                                objFinalCashCountRequest.ParentUserId = finalCashRegister.ParentUserId;
                                objFinalCashCountRequest.CreatedDateTime = Convert.ToString(finalCashRegister.CreatedDateTime);

                                // The count's own RegisterId replaces the one from the register
                                // lookup, and null becomes 0.
                                objFinalCashCountRequest.RegisterId = finalCashRegister.RegisterId.GetValueOrDefault();
                                objFinalCashCountRequest.TotalCashAmount = Convert.ToString(finalCashRegister.TotalCashAmount);
                                objFinalCashCountRequest.TotalCashSale = Convert.ToString(finalCashRegister.TotalCashSale);
                                objFinalCashCountRequest.TotalCashInAmount = Convert.ToString(finalCashRegister.TotalCashInAmount);
                                objFinalCashCountRequest.TotalCashOutAmount = Convert.ToString(finalCashRegister.TotalCashOutAmount);
                                objFinalCashCountRequest.TotalCheckAmount = Convert.ToString(finalCashRegister.TotalCheckAmount);
                                objFinalCashCountRequest.TotalTipOnCard = Convert.ToString(finalCashRegister.TotalTipOnCard);
                                objFinalCashCountRequest.ExtraCashAmount = Convert.ToString(finalCashRegister.ExtraCashAmount);
                                objFinalCashCountRequest.TotalAmount = Convert.ToString(finalCashRegister.TotalAmount);
                                objFinalCashCountRequest.Count_dollar_100 = finalCashRegister.Count_dollar_100.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_50 = finalCashRegister.Count_dollar_50.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_20 = finalCashRegister.Count_dollar_20.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_10 = finalCashRegister.Count_dollar_10.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_5 = finalCashRegister.Count_dollar_5.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_2 = finalCashRegister.Count_dollar_2.GetValueOrDefault();
                                objFinalCashCountRequest.Count_dollar_1 = finalCashRegister.Count_dollar_1.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_50c = finalCashRegister.Count_coin_50c.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_25c = finalCashRegister.Count_coin_25c.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_10c = finalCashRegister.Count_coin_10c.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_5c = finalCashRegister.Count_coin_5c.GetValueOrDefault();
                                objFinalCashCountRequest.Count_coin_1c = finalCashRegister.Count_coin_1c.GetValueOrDefault();
                                objFinalCashCountRequest.IsCountWithDenomination = finalCashRegister.IsCountWithDenomination;
                                objFinalCashCountRequest.CashCountId = finalCashRegister.ID;
                                objFinalCashCountRequest.IsActive = finalCashRegister.IsActive;
                                objFinalCashCountRequest.IsDeleted = finalCashRegister.IsDeleted;
                                objFinalCashCountRequest.CashCountId = finalCashRegister.ID;

                                // Each count's checks are loaded by its ID; counts with none leave
                                // Checks unset.
                                var getChkDetails = objEntities.CheckDetail.Where(x => x.CashCountId == finalCashRegister.ID).ToList();
                                if (getChkDetails != null && getChkDetails.Count > 0)
                                {
                                    // A fresh list for each count keeps entries from sharing one
                                    // checks collection.
                                    lstCheckDetails = new List<CheckDetails>();
                                    foreach (var objCheckInfo in getChkDetails)
                                    {
                                        var objCheckDetails = new CheckDetails();
                                        objCheckDetails.CheckId = objCheckInfo.CheckId;
                                        objCheckDetails.CheckNumber = objCheckInfo.CheckNumber;
                                        objCheckDetails.CheckAmount = Convert.ToString(objCheckInfo.CheckAmount);
                                        objCheckDetails.CashCountId = objCheckInfo.CashCountId;
                                        lstCheckDetails.Add(objCheckDetails);
                                    }
                                    if (lstCheckDetails != null && lstCheckDetails.Count > 0)
                                    {
                                        objFinalCashCountRequest.Checks = lstCheckDetails;
                                    }
                                }
                                objFinalCashCounts.Add(objFinalCashCountRequest);
                            }
                        }
                        // In this mode PacketCount and RowCount go out as 0 and IsDataLeft as
                        // false, since no paging values were computed.
                        if (objFinalCashCounts != null && objFinalCashCounts.Count > 0)
                        {
                            response.ResponseData = objFinalCashCounts;
                            response.PacketCount = lastIndex;
                            response.RowCount = bufferSpace;
                            response.IsDataLeft = isDataLeft;
                            response.Status = GenericHandler.GetResourceValue("Success", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Message = GenericHandler.GetResourceValue("Success", language);
                        }
                        else
                        {
                            response.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                }


            }

            catch (Exception err)
            {
                // Any exception thrown inside the try, such as an unparsable start date, is logged
                // and reported with the same not-found message and failed code used for empty
                // results, so the response alone does not tell the two apart.
                ErrorLogging.LogError(err);
                response.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                response.Status = GenericHandler.GetResourceValue("Failed", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }

            return response;
        }
    }
}
