/*
 * Returns a user's past cash counts from the FinalCashRegister table, each with its register
 * details, denomination counts and checks, either all at once or one page at a time.
 * GetPastCountList resolves the logged-in user through a stored procedure, picks the account id to
 * filter by, and loads active, undeleted rows created at or after a start time, highest ID first.
 * Each row is then mapped into a FinalCashCountRequest, with further queries per row for the
 * register, the employee name and the check list. The list, the paging state and a localized
 * status go back in a GetPastCountResponse. An empty result or any exception inside the try block
 * gives a failed status instead.
 */
using MobileApp.Model.CashTrackingModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{
    /// <summary>
    /// Data layer for user details
    /// </summary>
    public partial class DLUserDetails
    {

        // Cash Tracking
        /// <summary>
        /// Get past Cash Count by user id
        /// </summary>
        /// <paramref name="request"/>
        /// <returns></returns>
        public GetPastCountResponse GetPastCountList(GetPastCountListRequest request)
        {
            DateTime dtStartDate;
            GetPastCountResponse response = new GetPastCountResponse();
            List<FinalCashCountRequest> objFinalCashCountRequest = new List<FinalCashCountRequest>();
            List<MobileApp.Model.CashTrackingModel.CheckDetails> objCheckList = new List<Model.CashTrackingModel.CheckDetails>();
            // Fallback language for every resource lookup below. It is replaced only when the user
            // row is found and its language is read, so early failures report in "US".
            string languageCode = "US";
            int userId = 0;
            dtStartDate = new DateTime();
            bool isDataLeft = false;
            int packetCount = 0;
            int rowCount = 0;
            int numberOfRecord = 0;
            int startIndex = 0;
            // RecordAvailable is never changed from 0, so a paged call that does not come back
            // full reports RowCount 0.
            int RecordAvailable = 0;

            // RowCount is the page size. A value of zero or less leaves numberOfRecord at 0, which
            // the paged branch treats as a single-row request.
            if (Convert.ToInt32(request.RowCount) > 0)
            {
                numberOfRecord = Convert.ToInt32(request.RowCount);                
            }
            // startIndex is the number of rows to skip: page size times packet number. For
            // example, RowCount 10 and PacketCount 2 skip 20 rows. With no positive page size it
            // stays 0 whatever PacketCount is.
            if (Convert.ToInt32(request.PacketCount) > 0)
            {
                startIndex = numberOfRecord * Convert.ToInt32(request.PacketCount);
            }
            try
            {
                // The context is disposed when the block ends. Every query below, including the
                // employee-name helper that receives objUser, runs on this one context.
                using (MobileApp_Entities objUser = new MobileApp_Entities())
                {
                    // The user is resolved by user name and parent id, and only the first row
                    // returned by the procedure is used.
                    var objSubUserMultiple = objUser.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    
                    if (!object.Equals(objSubUserMultiple, null))
                    {
                        // The language is read with the user's own id and sub-user flag, before
                        // the id used for filtering is chosen.
                        languageCode = objDLDetails.GetUserLanguage(Convert.ToInt32(objSubUserMultiple.UserId), Convert.ToBoolean(objSubUserMultiple.IsSubUser));
                    }

                    // The query below filters on ParentUserId, so a sub-user is matched through
                    // its parent's id and a main user through its own id.
                    if (objSubUserMultiple.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(objSubUserMultiple.Parent_UserId);                    
                    }
                    else
                    {                    
                        userId = Convert.ToInt32(objSubUserMultiple.UserId);
                    }

                    // A start time that is null, empty or a single space counts as missing. Any
                    // other text must convert to a date, or Convert.ToDateTime throws and the
                    // catch returns a failed response.
                    if (!string.IsNullOrEmpty(request.StartDateTime) && request.StartDateTime != null && request.StartDateTime != " ")//start And End Date
                    {
                        dtStartDate = Convert.ToDateTime(request.StartDateTime);                    
                    }
                    else
                    {
                        // With no start time, the cutoff is the current UTC time, so only rows
                        // whose CreatedDateTime is at or after this moment match.
                        dtStartDate = DateTime.UtcNow;                    
                    }
                    // All matching rows are loaded into memory in descending ID order. Paging
                    // below is applied to this list, not to the database query.
                    List<FinalCashRegister> cashRegisters = ((from a in objUser.FinalCashRegister
                                                              where a.CreatedDateTime >= dtStartDate && a.ParentUserId == userId && a.IsActive == true && a.IsDeleted == false
                                                              select a).OrderByDescending(x => x.ID).ToList());
                    // No matching rows ends the call here with a failed status and the not-found
                    // message, in both paged and unpaged modes.
                    if (cashRegisters == null || !(cashRegisters.Count > 0))
                    {
                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", languageCode);
                        response.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }
                    // In paged mode only the requested slice is mapped, and the response carries
                    // the values the client needs to ask for the next slice.
                    if (request.IsPageSetUp)
                    {
                        if(numberOfRecord != 0)
                        {
                            cashRegisters = cashRegisters.Skip(startIndex).Take(numberOfRecord).ToList();
                        }
                        else
                        {
                            // This branch runs only when the page size is 0. startIndex is then
                            // also 0 and the list is known to be non-empty, so Take(1) returns
                            // exactly one row.
                            cashRegisters = cashRegisters.Skip(startIndex).Take(numberOfRecord + 1).ToList();
                        }

                        // Only a full page sets isDataLeft. In the single-row case the count of 1
                        // never equals 0, so isDataLeft stays false and the division below is
                        // never reached with a zero page size.
                        if (cashRegisters.Count == numberOfRecord)
                        {
                            isDataLeft = true;
                        }
                        rowCount = (isDataLeft) ? numberOfRecord : RecordAvailable;
                        // This is the next packet number to request. For page size 10 and
                        // startIndex 20 it is 20 / 10 + 1 = 3. When isDataLeft is false, both
                        // PacketCount and RowCount go out as 0.
                        packetCount = (isDataLeft) ? ((startIndex / numberOfRecord) + 1) : 0;

                        // Skipping past the end of the list leaves it empty. The response then
                        // still succeeds, with an empty ResponseData.
                        if (cashRegisters != null && cashRegisters.Count > 0)
                        {
                            foreach (var cash in cashRegisters)
                            {
                                FinalCashCountRequest objFinalCashCount = new FinalCashCountRequest();

                                // Register details come from the AddRegister row whose CT_UserId
                                // equals the record's RegisterId. This is one query per record,
                                // and without a match the register fields keep their defaults.
                                var AddRegister = objUser.AddRegister.Where(x => x.CT_UserId == cash.RegisterId).FirstOrDefault();
                                if (AddRegister != null)
                                {
                                    objFinalCashCount.RegisterId = AddRegister.CT_UserId;
                                    objFinalCashCount.RegisterName = AddRegister.CT_UserName;
                                    objFinalCashCount.MacAddress = AddRegister.MacAddress;
                                    objFinalCashCount.AssignTo = AddRegister.AssignTo;
                                    objFinalCashCount.IsTPT = AddRegister.IsTPT;
                                    objFinalCashCount.IsBluetooth = AddRegister.IsBluetooth;
                                    objFinalCashCount.DeviceName = AddRegister.DeviceName;
                                }
                                // Amounts are sent as strings. Convert.ToString returns an empty
                                // string for a null value and formats other values with the
                                // current culture.
                                objFinalCashCount.ActualTotalCash = Convert.ToString(cash.ActualTotalCash);
                                objFinalCashCount.ActualTotalCheck = Convert.ToString(cash.ActualTotalCheck);
                                objFinalCashCount.ActualTotalTip = Convert.ToString(cash.ActualTotalTip);
                                objFinalCashCount.CashSaleUserId = cash.CashSaleUserId;
                                objFinalCashCount.UserId = cash.UserId;
                                objFinalCashCount.IsSubUser = cash.IsSubUser;
                                // A cash-sale user id of 0 gets the house label. Any other id is
                                // resolved to a first name through objDLDetails on the same
                                // context.
                                objFinalCashCount.EmployeeName = (cash.CashSaleUserId == 0) ? MobileAppStaticValue.AssignToHouse : objDLDetails.getEmployeeFirstNameById(objUser, cash.CashSaleUserId.GetValueOrDefault(), true);
                                objFinalCashCount.ParentUserId = cash.ParentUserId;
                                objFinalCashCount.CreatedDateTime = Convert.ToString(cash.CreatedDateTime);
                                // RegisterId is assigned again from the cash row. It therefore
                                // always holds that row's value, or 0 if the value is null,
                                // whether or not a register matched.
                                objFinalCashCount.RegisterId = cash.RegisterId.GetValueOrDefault();
                                objFinalCashCount.TotalCashAmount = Convert.ToString(cash.TotalCashAmount);
                                objFinalCashCount.TotalCashSale = Convert.ToString(cash.TotalCashSale);
                                objFinalCashCount.TotalCashInAmount = Convert.ToString(cash.TotalCashInAmount);
                                objFinalCashCount.TotalCashOutAmount = Convert.ToString(cash.TotalCashOutAmount);
                                objFinalCashCount.TotalCheckAmount = Convert.ToString(cash.TotalCheckAmount);
                                objFinalCashCount.TotalTipOnCard = Convert.ToString(cash.TotalTipOnCard);
                                objFinalCashCount.ExtraCashAmount = Convert.ToString(cash.ExtraCashAmount);
                                objFinalCashCount.TotalAmount = Convert.ToString(cash.TotalAmount);
                                // Null denomination counts in the row become 0.
                                objFinalCashCount.Count_dollar_100 = cash.Count_dollar_100.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_50 = cash.Count_dollar_50.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_20 = cash.Count_dollar_20.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_10 = cash.Count_dollar_10.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_5 = cash.Count_dollar_5.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_2 = cash.Count_dollar_2.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_1 = cash.Count_dollar_1.GetValueOrDefault();
                                objFinalCashCount.Count_coin_50c = cash.Count_coin_50c.GetValueOrDefault();
                                objFinalCashCount.Count_coin_25c = cash.Count_coin_25c.GetValueOrDefault();
                                objFinalCashCount.Count_coin_10c = cash.Count_coin_10c.GetValueOrDefault();
                                objFinalCashCount.Count_coin_5c = cash.Count_coin_5c.GetValueOrDefault();
                                objFinalCashCount.Count_coin_1c = cash.Count_coin_1c.GetValueOrDefault();
                                objFinalCashCount.IsCountWithDenomination = cash.IsCountWithDenomination;
                                objFinalCashCount.CashCountId = (int)cash.ID;
                                objFinalCashCount.IsActive = cash.IsActive;
                                objFinalCashCount.IsDeleted = cash.IsDeleted;
                                objFinalCashCount.CashCountId = cash.ID;
                                // Checks are fetched by the record's ID, which is one more query
                                // per record.
                                var objCheckListFromDb = objUser.CheckDetail.Where(x => x.CashCountId == cash.ID).ToList();
                                if (objCheckListFromDb != null && objCheckListFromDb.Count > 0)
                                {
                                    // A fresh list for each record keeps one record's checks from
                                    // being shared with or appended to another's. Records with no
                                    // checks leave Checks unset.
                                    objCheckList = new List<Model.CashTrackingModel.CheckDetails>();
                                    foreach (var checkList in objCheckListFromDb)
                                    {
                                        MobileApp.Model.CashTrackingModel.CheckDetails obCheckList = new Model.CashTrackingModel.CheckDetails();
                                        obCheckList.CheckId = checkList.CheckId;
                                        obCheckList.CheckNumber = checkList.CheckNumber;
                                        obCheckList.CheckAmount = Convert.ToString(checkList.CheckAmount);
                                        obCheckList.CashCountId = checkList.CashCountId;
                                        objCheckList.Add(obCheckList);
                                    }
                                    if (objCheckList != null && objCheckList.Count > 0)
                                    {
                                        objFinalCashCount.Checks = objCheckList;
                                    }
                                }
                                // Records are added in the same descending ID order as the page
                                // they came from.
                                objFinalCashCountRequest.Add(objFinalCashCount);

                            }
                        }
                        // The mapped page and its paging values are returned with a localized
                        // success status and message.
                        response.ResponseData = objFinalCashCountRequest;
                        response.PacketCount = packetCount;
                        response.RowCount = rowCount;
                        response.IsDataLeft = isDataLeft;
                        response.Status = GenericHandler.GetResourceValue("Success", languageCode);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        response.Message = GenericHandler.GetResourceValue("Success", languageCode);
                    }
                    else
                    {
                        // Without page setup every matching row is mapped. PacketCount, RowCount
                        // and IsDataLeft keep their initial values of 0, 0 and false.
                        GetPastCountResponseData objResponseData = new GetPastCountResponseData();
                        if (cashRegisters != null && cashRegisters.Count > 0)
                        {
                            foreach (var cash in cashRegisters)
                            {

                                FinalCashCountRequest objFinalCashCount = new FinalCashCountRequest();

                                // The same per-record mapping as the paged branch. Any change to
                                // the output fields has to be made in both loops to keep the two
                                // modes consistent.
                                var AddRegister = objUser.AddRegister.Where(x => x.CT_UserId == cash.RegisterId).FirstOrDefault();
                                if (AddRegister != null)
                                {
                                    objFinalCashCount.RegisterId = AddRegister.CT_UserId;
                                    objFinalCashCount.RegisterName = AddRegister.CT_UserName;
                                    objFinalCashCount.MacAddress = AddRegister.MacAddress;
                                    objFinalCashCount.AssignTo = AddRegister.AssignTo;
                                    objFinalCashCount.IsTPT = AddRegister.IsTPT;
                                    objFinalCashCount.IsBluetooth = AddRegister.IsBluetooth;
                                    objFinalCashCount.DeviceName = AddRegister.DeviceName;
                                }
                                objFinalCashCount.ActualTotalCash = Convert.ToString(cash.ActualTotalCash);
                                objFinalCashCount.ActualTotalCheck = Convert.ToString(cash.ActualTotalCheck);
                                objFinalCashCount.ActualTotalTip = Convert.ToString(cash.ActualTotalTip);
                                objFinalCashCount.CashSaleUserId = cash.CashSaleUserId;
                                objFinalCashCount.UserId = cash.UserId;
                                objFinalCashCount.IsSubUser = cash.IsSubUser;
                                objFinalCashCount.EmployeeName = (cash.CashSaleUserId == 0) ? MobileAppStaticValue.AssignToHouse : objDLDetails.getEmployeeFirstNameById(objUser, cash.CashSaleUserId.GetValueOrDefault(), true);
                                objFinalCashCount.ParentUserId = cash.ParentUserId;
                                objFinalCashCount.CreatedDateTime = Convert.ToString(cash.CreatedDateTime);
                                objFinalCashCount.RegisterId = cash.RegisterId.GetValueOrDefault();
                                objFinalCashCount.TotalCashAmount = Convert.ToString(cash.TotalCashAmount);
                                objFinalCashCount.TotalCashSale = Convert.ToString(cash.TotalCashSale);
                                objFinalCashCount.TotalCashInAmount = Convert.ToString(cash.TotalCashInAmount);
                                objFinalCashCount.TotalCashOutAmount = Convert.ToString(cash.TotalCashOutAmount);
                                objFinalCashCount.TotalCheckAmount = Convert.ToString(cash.TotalCheckAmount);
                                objFinalCashCount.TotalTipOnCard = Convert.ToString(cash.TotalTipOnCard);
                                objFinalCashCount.ExtraCashAmount = Convert.ToString(cash.ExtraCashAmount);
                                objFinalCashCount.TotalAmount = Convert.ToString(cash.TotalAmount);
                                objFinalCashCount.Count_dollar_100 = cash.Count_dollar_100.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_50 = cash.Count_dollar_50.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_20 = cash.Count_dollar_20.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_10 = cash.Count_dollar_10.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_5 = cash.Count_dollar_5.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_2 = cash.Count_dollar_2.GetValueOrDefault();
                                objFinalCashCount.Count_dollar_1 = cash.Count_dollar_1.GetValueOrDefault();
                                objFinalCashCount.Count_coin_50c = cash.Count_coin_50c.GetValueOrDefault();
                                objFinalCashCount.Count_coin_25c = cash.Count_coin_25c.GetValueOrDefault();
                                objFinalCashCount.Count_coin_10c = cash.Count_coin_10c.GetValueOrDefault();
                                objFinalCashCount.Count_coin_5c = cash.Count_coin_5c.GetValueOrDefault();
                                objFinalCashCount.Count_coin_1c = cash.Count_coin_1c.GetValueOrDefault();
                                objFinalCashCount.IsCountWithDenomination = cash.IsCountWithDenomination;
                                objFinalCashCount.CashCountId = (int)cash.ID;
                                objFinalCashCount.IsActive = cash.IsActive;
                                objFinalCashCount.IsDeleted = cash.IsDeleted;
                                objFinalCashCount.CashCountId = cash.ID;
                                var objCheckListFromDb = objUser.CheckDetail.Where(x => x.CashCountId == cash.ID).ToList();
                                if (objCheckListFromDb != null && objCheckListFromDb.Count > 0)
                                {
                                    // A new list per record, as in the paged branch, so that
                                    // checks never carry over between records.
                                    objCheckList = new List<Model.CashTrackingModel.CheckDetails>();
                                    foreach (var checkList in objCheckListFromDb)
                                    {
                                        CheckDetails obCheckList = new CheckDetails();
                                        obCheckList.CheckId = checkList.CheckId;
                                        obCheckList.CheckNumber = checkList.CheckNumber;
                                        obCheckList.CheckAmount = Convert.ToString(checkList.CheckAmount);
                                        obCheckList.CashCountId = checkList.CashCountId;
                                        objCheckList.Add(obCheckList);
                                    }
                                    if (objCheckList != null && objCheckList.Count > 0)
                                    {
                                        objFinalCashCount.Checks = objCheckList;
                                    }
                                }

                                objFinalCashCountRequest.Add(objFinalCashCount);
                            }
                        }
                        // The full list is returned with the same localized success status and
                        // message as the paged branch.
                        response.PacketCount = packetCount;
                        response.RowCount = rowCount;
                        response.IsDataLeft = isDataLeft;
                        response.ResponseData = objFinalCashCountRequest;
                        response.Status = GenericHandler.GetResourceValue("Success", languageCode);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        response.Message = GenericHandler.GetResourceValue("Success", languageCode);

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try block is logged and turned into a failed response
                // with the not-found message. This includes a bad date, a missing user row and
                // database errors. The resource lookups use the user's language only if it was
                // read before the error.
                ErrorLogging.LogError(ex);
                response.Message = GenericHandler.GetResourceValue("RecordNotFound", languageCode);
                response.Status = GenericHandler.GetResourceValue("Failed", languageCode);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            return response;
        }
    }
}
