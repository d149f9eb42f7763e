/*
 * Builds the cash drawer report for one register: running totals, bill and coin tallies, and a
 * combined list of cash entries and cash sales, sorted newest first. It first resolves the
 * requesting merchant, the user's language and the merchant's time zone. A CashSaleUserId of 0
 * selects the house register, and the cash sales of qualifying employees are added to it. Any
 * other value selects that employee's own register and their own sales. Every entry's CreatedDate
 * is rendered in the merchant time zone when one is set. All paths fill the objRecordResponse and
 * lstResult locals and then wrap them in a status envelope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using MobileApp.Model;
using MobileApp.Model.CashTrackingModel;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        #region GetRecord for Cash In Cash out
        /// <summary>
        /// Returns a GetCashRecordDetail whose ResponseData holds totals, denomination tallies and
        /// the merged entry list. Status, StatusCode and Message come from localized resources.
        /// Success is reported whenever a matching register is found in the house branch. In the
        /// employee branch it also needs register records or cash sales. The failure paths reply
        /// with a RecordNotFound message. Exceptions are caught and reported as failures, so
        /// callers never see a thrown error from this method.
        /// </summary>
        public GetCashRecordDetail GetRecordCashInCashOutDetail(CashRecordRequest recordRequest)
        {
            // Accumulates every figure returned to the caller. The sale loops add to its
            // TotalCash, TotalCheck, TotalTipOnCard and NoOfChecks rather than overwriting them,
            // so totals from several employees pile up here.
            RecordResponseData objRecordResponse = new RecordResponseData();
            // The envelope returned on every path. Only the success paths attach objRecordResponse
            // as its ResponseData.
            GetCashRecordDetail objRecord = new GetCashRecordDetail();
            List<BillsList> lstBills = new List<BillsList>();

            // Shared list that receives both register entries and sale entries, so one sorted list
            // can mix the two kinds. Sale entries are told apart by IsSale = true.
            List<CashRecordRequest> lstResult = new List<CashRecordRequest>();

            // Fallback language for resource lookups until the merchant's own language is read. It
            // is also used by the catch block when the failure happens before that lookup.
            string userLanguage = "US";

            // Register identity found by the AddRegister lookup. It stays at 0 or empty when no
            // register matches, and is copied into the response on the paths that set RegisterId.
            int CTUserId = 0;
            string registerName = string.Empty;
            string assignedTo = string.Empty;
            // Owning merchant id used to scope every register, record and sales query. It is the
            // parent's id for a sub-user and the user's own id otherwise.
            int userId = 0;
            // Empty means no conversion, so timestamps are then returned as stored.
            string merchantTimeZone = string.Empty;
            try
            {
                // The context is disposed when the block ends. Every query and every
                // getEmployeeNameById call below runs against this same instance, which is passed
                // in explicitly.
                using (MobileApp_Entities objDataBase = new MobileApp_Entities())
                {

                    // Only the first row for this login name and ParentUserId is used. Its UserId
                    // and IsSubUser drive the language, owner and time zone lookups below.
                    var objresult = objDataBase.usp_MultipleMobileMerchantIdByEmailId(recordRequest.LoggedInUserName, recordRequest.ParentUserId).FirstOrDefault();

                    if (!object.Equals(objresult, null))
                    {
                        // Language depends on whether the caller is a sub-user, so both values
                        // from the lookup are passed through.
                        userLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(objresult.UserId), Convert.ToBoolean(objresult.IsSubUser));
                    }


                    // For a sub-user, the parent account owns the registers. For example, a
                    // sub-user row with UserId 12 and Parent_UserId 5 gives userId 5. A merchant
                    // row with UserId 5 also gives 5.
                    if ((objresult.IsSubUser != null) && (objresult.IsSubUser == true))
                    {
                        userId = Convert.ToInt32(objresult.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(objresult.UserId);
                    }
                   
                    // The lookup uses the caller's own UserId and IsSubUser, not the resolved
                    // owner. The first MerchantTimeZone value, or null when there are no rows,
                    // decides whether dates are converted.
                    merchantTimeZone = (objDataBase.usp_MobileMerchantInfoByUserId(objresult.UserId, objresult.IsSubUser).Select(x => x.MerchantTimeZone)).FirstOrDefault();

                    //House or employee
                    if (recordRequest.CashSaleUserId == 0)
                    {
                        // House branch. It uses the first active, undeleted register of this owner
                        // whose AssignTo equals the house marker. No employee id is involved in
                        // the match.
                        var objAddRegister = objDataBase.AddRegister.Where(x => x.ParentUserId == userId && x.IsDeleted == false && x.IsActive == true && x.AssignTo == MobileAppStaticValue.AssignToHouse).FirstOrDefault();
                        if (objAddRegister != null)
                        {
                            // Saved before any records are read, so RegisterId, RegisterName and
                            // AssignTo can be reported even when the register has no records.
                            CTUserId = objAddRegister.CT_UserId;
                            registerName = objAddRegister.CT_UserName;
                            assignedTo = objAddRegister.AssignTo;

                            // Entries for this register that are active, undeleted, not flagged
                            // isRegisterNew, and whose Reason is not the cash-added-by-sale
                            // marker. Sales are merged in separately below from the transaction
                            // procedure.
                            var objCashRecord = objDataBase.CashRegisterRecords.Where(x => x.CT_UserId == CTUserId && x.ParentUserId == userId && x.isRegisterNew == false && x.isActive == true && x.isDeleted == false && x.Reason != MobileAppStaticValue.CashAddBySale).ToList();

                            // With records, the response carries denominations, register entries
                            // and sales. Without records, only employee sales are listed. Both
                            // branches end in success.
                            if (objCashRecord != null && objCashRecord.Count > 0)
                            {
                                #region GetValues
                                //-------Denomination for Bills---------//
                                List<BillsList> lstBillsList = new List<BillsList>();
                                List<CoinsList> lstCoinsList = new List<CoinsList>();

                                DenominationDetail objCashBillDetail = new DenominationDetail();

                                // OtherCashAmount is summed over every record. Cash in and cash
                                // out each exclude records whose Reason is the CashInReason marker
                                // and are split by IsCashOut. For example, records with cash in 50
                                // (IsCashOut false), cash out 20 (true), and cash in 30 with
                                // Reason CashInReason give TotalCashInAmount 50 and
                                // TotalCashOutAmount 20.
                                double objTotalOtherCashAmount = objCashRecord.Sum(x => x.OtherCashAmount) ?? 0;
                                double objTotalCashInAmount = objCashRecord.Where(x => x.IsCashOut == false && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false).Sum(x => x.CashInAmount) ?? 0;
                                double objTotalCashOutAmount = objCashRecord.Where(x => x.IsCashOut == true && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false).Sum(x => x.CashOutAmount) ?? 0;

                                // Each count is the number of records whose flag for that bill is
                                // true, not a quantity of bills. If three records exist and two
                                // have isSelected_dollar_20 set, Count20 is 2.
                                int Count100 = objCashRecord.Where(x => x.isSelected_dollar_100 == true).Count();
                                int Count50 = objCashRecord.Where(x => x.isSelected_dollar_50 == true).Count();
                                int Count20 = objCashRecord.Where(x => x.isSelected_dollar_20 == true).Count();
                                int Count10 = objCashRecord.Where(x => x.isSelected_dollar_10 == true).Count();
                                int Count5 = objCashRecord.Where(x => x.isSelected_dollar_5 == true).Count();
                                int Count2 = objCashRecord.Where(x => x.isSelected_dollar_2 == true).Count();
                                int Count1 = objCashRecord.Where(x => x.isSelected_dollar_1 == true).Count();

                                // These three totals are assigned, not accumulated, because this
                                // branch sets them exactly once.
                                objRecordResponse.TotalCashInAmount = objTotalCashInAmount;
                                objRecordResponse.TotalCashOutAmount = objTotalCashOutAmount;
                                objRecordResponse.TotalOtherCashAmount = objTotalOtherCashAmount;

                                // Bills are appended from 100 down to 1, and a denomination with a
                                // zero count is left out entirely. For example, counts 100→0,
                                // 20→2, 1→1 give the list [("20","2"), ("1","1")].
                                if (Count100 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "100";
                                    objBillList.BillCount = Convert.ToString(Count100);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count50 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "50";
                                    objBillList.BillCount = Convert.ToString(Count50);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count20 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "20";
                                    objBillList.BillCount = Convert.ToString(Count20);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count10 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "10";
                                    objBillList.BillCount = Convert.ToString(Count10);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count5 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "5";
                                    objBillList.BillCount = Convert.ToString(Count5);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count2 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "2";
                                    objBillList.BillCount = Convert.ToString(Count2);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count1 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "1";
                                    objBillList.BillCount = Convert.ToString(Count1);
                                    lstBillsList.Add(objBillList);
                                }

                                // Bills holds only non-zero denominations, so an empty list means
                                // no record had any bill flag set.
                                objCashBillDetail.Bills = lstBillsList;

                                //-------Denomination for Coins---------//

                                int Count50c = objCashRecord.Where(x => x.isSelected_coin_50c == true).Count();
                                // Coin counts work the same way as the bill counts. The Coin
                                // labels "50", "25", "10", "5" and "1" are taken from the 50c,
                                // 25c, 10c, 5c and 1c flags.
                                int Count25c = objCashRecord.Where(x => x.isSelected_coin_25c == true).Count();
                                int Count10c = objCashRecord.Where(x => x.isSelected_coin_10c == true).Count();
                                int Count5c = objCashRecord.Where(x => x.isSelected_coin_5c == true).Count();
                                int Count1c = objCashRecord.Where(x => x.isSelected_coin_1c == true).Count();

                                if (Count50c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "50";
                                    objCoinList.CoinCount = Convert.ToString(Count50c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                if (Count25c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "25";
                                    objCoinList.CoinCount = Convert.ToString(Count25c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                if (Count10c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "10";
                                    objCoinList.CoinCount = Convert.ToString(Count10c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                if (Count5c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "5";
                                    objCoinList.CoinCount = Convert.ToString(Count5c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                if (Count1c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "1";
                                    objCoinList.CoinCount = Convert.ToString(Count1c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                // IsDenominationCount becomes true when at least one bill or coin
                                // tally is present. Otherwise it is left at whatever default the
                                // response type gives it.
                                objCashBillDetail.Coins = lstCoinsList;
                                if (objCashBillDetail != null)
                                {
                                    if (objCashBillDetail.Bills != null && objCashBillDetail.Bills.Count > 0)
                                    {
                                        objRecordResponse.IsDenominationCount = true;
                                    }
                                    if (objCashBillDetail.Coins != null && objCashBillDetail.Coins.Count > 0)
                                    {
                                        objRecordResponse.IsDenominationCount = true;

                                    }
                                }
                                // The denomination object is attached even when both lists are
                                // empty, so the client receives empty lists rather than a missing
                                // object.
                                objRecordResponse.Denomination = objCashBillDetail;

                                //-----------Cash Data-------------//

                                //-----------Cash In/Cash Out---------//


                                foreach (CashRegisterRecords objData in objCashRecord)
                                {
                                    // Each register record becomes one CashRecordRequest carrying
                                    // amounts, flags and ids. Null entries are skipped, and the
                                    // entries are added to lstResult before any sales so the final
                                    // sort can interleave them.
                                    CashRecordRequest objResult = new CashRecordRequest();

                                    if (objData != null)
                                    {
                                        objResult.CashRecordId = objData.CashRecordId;
                                        objResult.CashInAmount = objData.CashInAmount;
                                        objResult.CashOutAmount = objData.CashOutAmount;
                                        objResult.OtherCashAmount = objData.OtherCashAmount;
                                        objResult.Reason = objData.Reason;
                                        objResult.isSelected_dollar_100 = objData.isSelected_dollar_100;
                                        objResult.isSelected_dollar_50 = objData.isSelected_dollar_50;
                                        objResult.isSelected_dollar_20 = objData.isSelected_dollar_20;
                                        objResult.isSelected_dollar_10 = objData.isSelected_dollar_10;
                                        objResult.isSelected_dollar_5 = objData.isSelected_dollar_5;
                                        objResult.isSelected_dollar_2 = objData.isSelected_dollar_2;
                                        objResult.isSelected_dollar_1 = objData.isSelected_dollar_1;

                                        objResult.isSelected_coin_50c = objData.isSelected_coin_50c;
                                        objResult.isSelected_coin_25c = objData.isSelected_coin_25c;
                                        objResult.isSelected_coin_10c = objData.isSelected_coin_10c;
                                        objResult.isSelected_coin_5c = objData.isSelected_coin_5c;
                                        objResult.isSelected_coin_1c = objData.isSelected_coin_1c;

                                        objResult.isPastCount = objData.isPastCount;
                                        objResult.CreatedBy = Convert.ToInt32(objData.CreatedBy);
                                        // The stored CreatedDate is shifted into the merchant zone
                                        // only when a zone name exists. With no zone, it is
                                        // returned as stored in its default string form.
                                        objResult.CreatedDate = String.IsNullOrEmpty(merchantTimeZone) ? Convert.ToString(objData.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.CreatedDate), merchantTimeZone).ToString();
                                        objResult.ModifiedDate = Convert.ToString(objData.ModifiedDate);
                                        objResult.ParentUserId = Convert.ToInt32(recordRequest.ParentUserId);
                                        objResult.RegisterId = objData.CT_UserId;
                                        objResult.isActive = objData.isActive;
                                        objResult.isDeleted = objData.isDeleted;
                                        objResult.isRegisterNew = objData.isRegisterNew;
                                        objResult.CashDrawerPermissionUserId = objData.CashDrawerPermissionUserId;
                                        objResult.CashSaleUserId = objData.CashSaleUserId;
                                        objResult.ParentUserId = objData.ParentUserId;
                                        // Looks up the employee name for the record's
                                        // CashSaleUserId with true as the last argument. When
                                        // CashSaleUserId is null, Convert.ToInt32 yields 0.
                                        objResult.UserName = objDLDetails.getEmployeeNameById(objDataBase, Convert.ToInt32(objData.CashSaleUserId),true);
                                        lstResult.Add(objResult);
                                    }
                                }

                                //-----------Pay Record---------//

                                List<k<int, int>> useridlist = objDataBase.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsHouseRegister == 1 && x.IsAssigned == 0 && x.IsAllowHouse == 1 && x.TotalCash > 0).Select(x => new k<int, int>(x.UserId, x.IsSubUser)).ToList();
                                // Employees are taken from usp_GetEmployeeCashDetails only when
                                // the row has IsHouseRegister 1, IsAssigned 0, IsAllowHouse 1 and
                                // TotalCash above 0. Each row's UserId and IsSubUser are passed to
                                // k<int, int>, and the loop reads them back as item.UserId and
                                // item.IsSubUser.
                                if (useridlist != null && useridlist.Count > 0)
                                {
                                    foreach (k<int, int> item in useridlist)
                                    {
                                        // The int flag becomes a bool: 1 gives true and 0 gives
                                        // false. That value goes to both the sales query and the
                                        // name lookup, so sub-users and non-sub-users are queried
                                        // differently.
                                        bool isSubUser = Convert.ToBoolean(item.IsSubUser);
                                        // Only transactions with positive TotalCash are kept,
                                        // ordered newest first. The final sort of lstResult
                                        // decides the order the caller sees.
                                        var objSaleRecord = objDataBase.usp_GetTransactionTotal(item.UserId, isSubUser, userId,true).Where(x => x.TotalCash > 0).OrderByDescending(x => x.CreatedDate).ToList();
                                        if (objSaleRecord != null && objSaleRecord.Count > 0)
                                        {
                                            // Per-employee running totals. They start at zero for
                                            // each employee and are added into objRecordResponse
                                            // once that employee's sales are processed.
                                            double objTotalTipOnCard = 0; double objTotalCash = 0; double objTotalCheck = 0; int objNoOfChecks = 0;
                                            foreach (var objData in objSaleRecord)
                                            {
                                                CashRecordRequest objResult = new CashRecordRequest();
                                                // IsSale marks this entry as a sale rather than a
                                                // register record. Register-only fields such as
                                                // CashRecordId stay at their defaults.
                                                objResult.IsSale = true;

                                                // Keeps the unconverted transaction timestamp next
                                                // to the zone-converted CreatedDate, so both forms
                                                // reach the client.
                                                objResult.InvoiceUTCDateTime = Convert.ToString(objData.CreatedDate);
                                                objResult.CreatedDate = String.IsNullOrEmpty(merchantTimeZone) ? Convert.ToString(objData.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.CreatedDate), merchantTimeZone).ToString();
                                                objResult.UserName=objDLDetails.getEmployeeNameById(objDataBase,item.UserId,isSubUser);
                                                // In the house branch this copies the request's
                                                // CashSaleUserId, which is 0 here. The selling
                                                // employee is identified by UserName instead.
                                                objResult.CashSaleUserId = recordRequest.CashSaleUserId;
                                                objResult.CashAmount = Convert.ToDouble(objData.TotalCash);
                                                objResult.CheckAmount = Convert.ToDouble(objData.TotalCheck);
                                                objResult.TotalTipOnCard = Convert.ToDouble(objData.TotalTip);
                                                objResult.InvoiceNumber = objData.OrderNumber;
                                                objResult.ReceiptNumber = objData.ReceiptNumber;
                                                objResult.TenderType = objData.TenderType;
                                                objResult.PaymentMode = objData.PaymentMode;
                                                objResult.NoOfCheck = Convert.ToInt32(objData.NoOfChecks);
                                                objTotalTipOnCard = objTotalTipOnCard + Convert.ToDouble(objData.TotalTip);
                                                objTotalCash = objTotalCash + Convert.ToDouble(objData.TotalCash);
                                                objTotalCheck = objTotalCheck + Convert.ToDouble(objData.TotalCheck);
                                                objNoOfChecks = objNoOfChecks + Convert.ToInt32(objData.NoOfChecks);
                                                lstResult.Add(objResult);
                                            }
                                            // Added to the response rather than assigned, so
                                            // totals cover all qualifying employees. For example,
                                            // employee A with sales of 20 and 15 and employee B
                                            // with 10 give TotalCash 45.
                                            objRecordResponse.TotalTipOnCard = objRecordResponse.TotalTipOnCard + objTotalTipOnCard;
                                            objRecordResponse.TotalCash = objRecordResponse.TotalCash + objTotalCash;
                                            objRecordResponse.TotalCheck = objRecordResponse.TotalCheck + objTotalCheck;
                                            objRecordResponse.NoOfChecks = objRecordResponse.NoOfChecks + objNoOfChecks;
                                        }
                                    }
                                }
                                // Register identity is reported alongside the entries so the
                                // client knows which drawer the list belongs to.
                                objRecordResponse.RegisterId = CTUserId;
                                objRecordResponse.RegisterName = registerName;
                                objRecordResponse.AssignTo = assignedTo;

                                if (lstResult != null)
                                {
                                    if (lstResult != null && lstResult.Count > 0)
                                    {
                                        // Sorts newest first, by calendar date and then by time of
                                        // day, after parsing the CreatedDate strings built above.
                                        // For example, entries at 09:00 and 14:30 on the same day
                                        // come out as 14:30 then 09:00. Any day's entries come
                                        // before those of an earlier day.
                                        objRecordResponse.CashRecordData = lstResult.OrderByDescending(x => Convert.ToDateTime(x.CreatedDate).Date).ThenByDescending(x => Convert.ToDateTime(x.CreatedDate).TimeOfDay).ToList();
                                    }
                                }

                                #endregion

                                // Success is reported even when neither register entries nor sales
                                // were found, because the register itself exists.
                                objRecord.ResponseData = objRecordResponse;
                                objRecord.Status = GenericHandler.GetResourceValue("Success",userLanguage);
                                objRecord.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                objRecord.Message = GenericHandler.GetResourceValue("Success", userLanguage);
                                // Returns from inside the using block, so the context is disposed
                                // before the caller receives the result.
                                return objRecord;
                            }
                            else
                            {
                                //-----------Pay Record---------//
                                List<k<int, int>> useridlist = objDataBase.usp_GetEmployeeCashDetails(userId, false, userId).Where(x => x.IsHouseRegister == 1 && x.IsAssigned == 0 && x.IsAllowHouse == 1 && x.TotalCash > 0).Select(x => new k<int, int>(x.UserId, x.IsSubUser)).ToList();
                                // Same sales gathering as the records branch, for a house register
                                // that has no qualifying entries. Only sale rows can appear in the
                                // list here.
                                if (useridlist != null && useridlist.Count > 0)
                                {
                                    foreach (k<int, int> item in useridlist)
                                    {
                                        bool isSubUser = Convert.ToBoolean(item.IsSubUser);
                                        var objSaleRecord = objDataBase.usp_GetTransactionTotal(item.UserId, isSubUser, userId, true).Where(x => x.TotalCash > 0).OrderByDescending(x => x.CreatedDate).ToList();
                                        if (objSaleRecord != null && objSaleRecord.Count > 0)
                                        {
                                            double objTotalTipOnCard = 0; double objTotalCash = 0; double objTotalCheck = 0; int objNoOfChecks = 0;
                                            foreach (var objData in objSaleRecord)
                                            {
                                                CashRecordRequest objResult = new CashRecordRequest();
                                                objResult.IsSale = true;

                                                objResult.InvoiceUTCDateTime = Convert.ToString(objData.CreatedDate);
                                                objResult.CreatedDate = String.IsNullOrEmpty(merchantTimeZone) ? Convert.ToString(objData.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.CreatedDate), merchantTimeZone).ToString();
                                                objResult.UserName = objDLDetails.getEmployeeNameById(objDataBase, item.UserId, isSubUser);
                                                objResult.CashSaleUserId = recordRequest.CashSaleUserId;
                                                objResult.CashAmount = Convert.ToDouble(objData.TotalCash);
                                                objResult.CheckAmount = Convert.ToDouble(objData.TotalCheck);
                                                objResult.TotalTipOnCard = Convert.ToDouble(objData.TotalTip);
                                                objResult.InvoiceNumber = objData.OrderNumber;
                                                objResult.ReceiptNumber = objData.ReceiptNumber;
                                                objResult.TenderType = objData.TenderType;
                                                objResult.PaymentMode = objData.PaymentMode;
                                                objResult.NoOfCheck = Convert.ToInt32(objData.NoOfChecks);
                                                objTotalTipOnCard = objTotalTipOnCard + Convert.ToDouble(objData.TotalTip);
                                                objTotalCash = objTotalCash + Convert.ToDouble(objData.TotalCash);
                                                objTotalCheck = objTotalCheck + Convert.ToDouble(objData.TotalCheck);
                                                objNoOfChecks = objNoOfChecks + Convert.ToInt32(objData.NoOfChecks);
                                                lstResult.Add(objResult);
                                            }
                                            objRecordResponse.TotalTipOnCard = objRecordResponse.TotalTipOnCard + objTotalTipOnCard;
                                            objRecordResponse.TotalCash = objRecordResponse.TotalCash + objTotalCash;
                                            objRecordResponse.TotalCheck = objRecordResponse.TotalCheck + objTotalCheck;
                                            objRecordResponse.NoOfChecks = objRecordResponse.NoOfChecks + objNoOfChecks;
                                        }
                                    }
                                }

                                // The register identity is reported even without records, so the
                                // client can still show which house drawer was read.
                                objRecordResponse.RegisterId = CTUserId;
                                objRecordResponse.RegisterName = registerName;
                                objRecordResponse.AssignTo = assignedTo;

                                if (lstResult != null)
                                {
                                    if (lstResult != null && lstResult.Count > 0)
                                    {
                                        // The list may hold only sales here. When it is empty,
                                        // CashRecordData is left unset rather than set to an empty
                                        // list.
                                        objRecordResponse.CashRecordData = lstResult.OrderByDescending(x => Convert.ToDateTime(x.CreatedDate).Date).ThenByDescending(x => Convert.ToDateTime(x.CreatedDate).TimeOfDay).ToList();
                                    }
                                }

                                // The house branch reports success even when the register has no
                                // entries and no employee sales qualify.
                                objRecord.ResponseData = objRecordResponse;
                                objRecord.Status = GenericHandler.GetResourceValue("Success",userLanguage);
                                objRecord.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                objRecord.Message = GenericHandler.GetResourceValue("Success", userLanguage);
                                return objRecord;
                            }
                        }
                    }
                    else
                    {
                        // Employee branch. The register must be active, undeleted, belong to this
                        // owner, have UserId equal to the requested CashSaleUserId, and carry the
                        // employee AssignTo marker.
                        var objAddRegister = objDataBase.AddRegister.Where(x => x.UserId == recordRequest.CashSaleUserId && x.ParentUserId == userId && x.IsDeleted == false && x.IsActive == true && x.AssignTo == MobileAppStaticValue.AssignToEmployee).FirstOrDefault();
                        if (objAddRegister != null)
                        {
                            // The register's identity is kept for the response before its records
                            // are queried.
                            CTUserId = objAddRegister.CT_UserId;
                            registerName = objAddRegister.CT_UserName;
                            assignedTo = objAddRegister.AssignTo;

                            // Uses the same record filter as the house branch, including the
                            // exclusion of cash-added-by-sale entries. Sales come only from the
                            // transaction procedure further down.
                            var objCashRecord = objDataBase.CashRegisterRecords.Where(x => x.CT_UserId == CTUserId && x.ParentUserId == userId && x.isRegisterNew == false && x.isActive == true && x.isDeleted == false && x.Reason != MobileAppStaticValue.CashAddBySale).ToList();

                            // With records, the employee gets tallies, register entries and their
                            // own sales. Without records, only their sales are listed. If there
                            // are no sales either, the result is a failure.
                            if (objCashRecord != null && objCashRecord.Count > 0)
                            {
                                #region GetValues
                                //-------Denomination for Bills---------//
                                List<BillsList> lstBillsList = new List<BillsList>();
                                List<CoinsList> lstCoinsList = new List<CoinsList>();

                                DenominationDetail objCashBillDetail = new DenominationDetail();

                                // Totals follow the same rules as the house branch. Cash in and
                                // cash out leave out CashInReason records, while other cash counts
                                // every record.
                                double objTotalOtherCashAmount = objCashRecord.Sum(x => x.OtherCashAmount) ?? 0;
                                double objTotalCashInAmount = objCashRecord.Where(x => x.IsCashOut == false && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false).Sum(x => x.CashInAmount) ?? 0;
                                double objTotalCashOutAmount = objCashRecord.Where(x => x.IsCashOut == true && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false).Sum(x => x.CashOutAmount) ?? 0;

                                // Each count is the number of records with that bill flag set.
                                // Each value becomes a BillCount string below.
                                int Count100 = objCashRecord.Where(x => x.isSelected_dollar_100 == true).Count();
                                int Count50 = objCashRecord.Where(x => x.isSelected_dollar_50 == true).Count();
                                int Count20 = objCashRecord.Where(x => x.isSelected_dollar_20 == true).Count();
                                int Count10 = objCashRecord.Where(x => x.isSelected_dollar_10 == true).Count();
                                int Count5 = objCashRecord.Where(x => x.isSelected_dollar_5 == true).Count();
                                int Count2 = objCashRecord.Where(x => x.isSelected_dollar_2 == true).Count();
                                int Count1 = objCashRecord.Where(x => x.isSelected_dollar_1 == true).Count();

                                objRecordResponse.TotalCashInAmount = objTotalCashInAmount;
                                objRecordResponse.TotalCashOutAmount = objTotalCashOutAmount;
                                objRecordResponse.TotalOtherCashAmount = objTotalOtherCashAmount;

                                // Bills are appended in descending face value. A denomination
                                // whose count is zero adds no entry.
                                if (Count100 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "100";
                                    objBillList.BillCount = Convert.ToString(Count100);
                                    lstBillsList.Add(objBillList);
                                }
                                if (Count50 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "50";
                                    objBillList.BillCount = Convert.ToString(Count50);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count20 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "20";
                                    objBillList.BillCount = Convert.ToString(Count20);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count10 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "10";
                                    objBillList.BillCount = Convert.ToString(Count10);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count5 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "5";
                                    objBillList.BillCount = Convert.ToString(Count5);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count2 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "2";
                                    objBillList.BillCount = Convert.ToString(Count2);
                                    lstBillsList.Add(objBillList);
                                }

                                if (Count1 > 0)
                                {
                                    BillsList objBillList = new BillsList();

                                    objBillList.Bill = "1";
                                    objBillList.BillCount = Convert.ToString(Count1);
                                    lstBillsList.Add(objBillList);
                                }

                                objCashBillDetail.Bills = lstBillsList;

                                //-------Denomination for Coins---------//

                                int Count50c = objCashRecord.Where(x => x.isSelected_coin_50c == true).Count();
                                // Coin counts are built the same way as the bill counts, from the
                                // 50c down to the 1c flag.
                                int Count25c = objCashRecord.Where(x => x.isSelected_coin_25c == true).Count();
                                int Count10c = objCashRecord.Where(x => x.isSelected_coin_10c == true).Count();
                                int Count5c = objCashRecord.Where(x => x.isSelected_coin_5c == true).Count();
                                int Count1c = objCashRecord.Where(x => x.isSelected_coin_1c == true).Count();

                                if (Count50c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "50";
                                    objCoinList.CoinCount = Convert.ToString(Count50c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                if (Count25c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "25";
                                    objCoinList.CoinCount = Convert.ToString(Count25c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                if (Count10c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "10";
                                    objCoinList.CoinCount = Convert.ToString(Count10c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                if (Count5c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "5";
                                    objCoinList.CoinCount = Convert.ToString(Count5c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                if (Count1c > 0)
                                {
                                    CoinsList objCoinList = new CoinsList();

                                    objCoinList.Coin = "1";
                                    objCoinList.CoinCount = Convert.ToString(Count1c);
                                    lstCoinsList.Add(objCoinList);
                                }

                                objCashBillDetail.Coins = lstCoinsList;
                                // Either tally list being non-empty marks the response as having a
                                // denomination count.
                                if (objCashBillDetail != null)
                                {
                                    if (objCashBillDetail.Bills != null && objCashBillDetail.Bills.Count > 0)
                                    {
                                        objRecordResponse.IsDenominationCount = true;
                                    }
                                    if (objCashBillDetail.Coins != null && objCashBillDetail.Coins.Count > 0)
                                    {
                                        objRecordResponse.IsDenominationCount = true;

                                    }
                                }
                                // The denomination object is attached even when both lists are
                                // empty.
                                objRecordResponse.Denomination = objCashBillDetail;

                                //-----------Cash Data-------------//

                                //-----------Cash In/Cash Out---------//


                                foreach (CashRegisterRecords objData in objCashRecord)
                                {
                                    // Register records are copied into lstResult ahead of the
                                    // employee's sales, ready for the combined sort.
                                    CashRecordRequest objResult = new CashRecordRequest();

                                    if (objData != null)
                                    {
                                        objResult.CashRecordId = objData.CashRecordId;
                                        objResult.CashInAmount = objData.CashInAmount;
                                        objResult.CashOutAmount = objData.CashOutAmount;
                                        objResult.OtherCashAmount = objData.OtherCashAmount;
                                        objResult.Reason = objData.Reason;
                                        objResult.isSelected_dollar_100 = objData.isSelected_dollar_100;
                                        objResult.isSelected_dollar_50 = objData.isSelected_dollar_50;
                                        objResult.isSelected_dollar_20 = objData.isSelected_dollar_20;
                                        objResult.isSelected_dollar_10 = objData.isSelected_dollar_10;
                                        objResult.isSelected_dollar_5 = objData.isSelected_dollar_5;
                                        objResult.isSelected_dollar_2 = objData.isSelected_dollar_2;
                                        objResult.isSelected_dollar_1 = objData.isSelected_dollar_1;

                                        objResult.isSelected_coin_50c = objData.isSelected_coin_50c;
                                        objResult.isSelected_coin_25c = objData.isSelected_coin_25c;
                                        objResult.isSelected_coin_10c = objData.isSelected_coin_10c;
                                        objResult.isSelected_coin_5c = objData.isSelected_coin_5c;
                                        objResult.isSelected_coin_1c = objData.isSelected_coin_1c;

                                        objResult.isPastCount = objData.isPastCount;
                                        objResult.CreatedBy = Convert.ToInt32(objData.CreatedBy);
                                        objResult.CreatedDate = String.IsNullOrEmpty(merchantTimeZone) ? Convert.ToString(objData.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.CreatedDate), merchantTimeZone).ToString();
                                        // In this branch ModifiedDate also goes through the
                                        // merchant time zone when one is set. Otherwise it is
                                        // passed through as a raw string.
                                        objResult.ModifiedDate = String.IsNullOrEmpty(merchantTimeZone) ? Convert.ToString(objData.ModifiedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.ModifiedDate), merchantTimeZone).ToString();
                                        objResult.ParentUserId = Convert.ToInt32(recordRequest.ParentUserId);
                                        objResult.RegisterId = objData.CT_UserId;
                                        objResult.isActive = objData.isActive;
                                        objResult.isDeleted = objData.isDeleted;
                                        objResult.isRegisterNew = objData.isRegisterNew;
                                        objResult.CashDrawerPermissionUserId = objData.CashDrawerPermissionUserId;
                                        objResult.CashSaleUserId = objData.CashSaleUserId;
                                        objResult.ParentUserId = objData.ParentUserId;

                                        // The name comes from the record's own CashSaleUserId,
                                        // with true as the last argument of the lookup.
                                        objResult.UserName = objDLDetails.getEmployeeNameById(objDataBase, Convert.ToInt32(objData.CashSaleUserId), true);
                                        lstResult.Add(objResult);
                                    }
                                }

                                //-----------Pay Record---------//
                                var objSaleRecord = objDataBase.usp_GetTransactionTotal(recordRequest.CashSaleUserId, true, userId, true).Where(x => x.TotalCash > 0).OrderByDescending(x => x.CreatedDate).ToList();
                                // Only this employee's sales are read. The procedure gets the
                                // requested CashSaleUserId with true as its second argument, where
                                // the house branch passes each employee's IsSubUser value. Only
                                // rows with positive TotalCash are kept.
                                if (objSaleRecord != null && objSaleRecord.Count > 0)
                                {
                                    double objTotalTipOnCard = 0; double objTotalCash = 0; double objTotalCheck = 0; int objNoOfChecks = 0;
                                    foreach (var objData in objSaleRecord)
                                    {
                                        CashRecordRequest objResult = new CashRecordRequest();
                                        // Sale entries use CashAmount, CheckAmount and
                                        // TotalTipOnCard instead of the register's cash in and out
                                        // fields.
                                        objResult.IsSale = true;

                                        objResult.InvoiceUTCDateTime = Convert.ToString(objData.CreatedDate);
                                        objResult.CreatedDate = String.IsNullOrEmpty(merchantTimeZone) ? Convert.ToString(objData.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.CreatedDate), merchantTimeZone).ToString();
                                        // Every sale row here belongs to the requested employee,
                                        // so the name is looked up from the request rather than
                                        // from the row.
                                        objResult.UserName = objDLDetails.getEmployeeNameById(objDataBase, Convert.ToInt32(recordRequest.CashSaleUserId), true);
                                        objResult.CashSaleUserId = recordRequest.CashSaleUserId;
                                        objResult.CashAmount = Convert.ToDouble(objData.TotalCash);
                                        objResult.CheckAmount = Convert.ToDouble(objData.TotalCheck);
                                        objResult.TotalTipOnCard = Convert.ToDouble(objData.TotalTip);
                                        objResult.InvoiceNumber = objData.OrderNumber;
                                        objResult.ReceiptNumber = objData.ReceiptNumber;
                                        objResult.TenderType = objData.TenderType;
                                        objResult.PaymentMode = objData.PaymentMode;
                                        objResult.NoOfCheck = Convert.ToInt32(objData.NoOfChecks);
                                        objTotalTipOnCard = objTotalTipOnCard + Convert.ToDouble(objData.TotalTip);
                                        objTotalCash = objTotalCash + Convert.ToDouble(objData.TotalCash);
                                        objTotalCheck = objTotalCheck + Convert.ToDouble(objData.TotalCheck);
                                        objNoOfChecks = objNoOfChecks + Convert.ToInt32(objData.NoOfChecks);
                                        lstResult.Add(objResult);
                                    }
                                    // The response totals start from their defaults in this
                                    // branch, so after this they hold just this employee's sales
                                    // totals.
                                    objRecordResponse.TotalTipOnCard = objRecordResponse.TotalTipOnCard + objTotalTipOnCard;
                                    objRecordResponse.TotalCash = objRecordResponse.TotalCash + objTotalCash;
                                    objRecordResponse.TotalCheck = objRecordResponse.TotalCheck + objTotalCheck;
                                    objRecordResponse.NoOfChecks = objRecordResponse.NoOfChecks + objNoOfChecks;
                                }

                                // The register identity is set whether or not any sales were
                                // found.
                                objRecordResponse.RegisterId = CTUserId;
                                objRecordResponse.RegisterName = registerName;
                                objRecordResponse.AssignTo = assignedTo;

                                if (lstResult != null)
                                {
                                    if (lstResult != null && lstResult.Count > 0)
                                    {
                                        // Register entries and sales are interleaved by parsed
                                        // CreatedDate, newest first.
                                        objRecordResponse.CashRecordData = lstResult.OrderByDescending(x => Convert.ToDateTime(x.CreatedDate).Date).ThenByDescending(x => Convert.ToDateTime(x.CreatedDate).TimeOfDay).ToList();
                                    }
                                }

                                #endregion

                                // This branch sets a success result without returning. Control
                                // leaves the using block and reaches the final return.
                                objRecord.ResponseData = objRecordResponse;
                                objRecord.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                                objRecord.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                objRecord.Message = GenericHandler.GetResourceValue("Success", userLanguage);
                            }
                            else
                            {

                                //-----------Pay Record---------//
                                var objSaleRecord = objDataBase.usp_GetTransactionTotal(recordRequest.CashSaleUserId, true, userId, true).Where(x => x.TotalCash > 0).OrderByDescending(x => x.CreatedDate).ToList();
                                // With a register but no records, the employee's sales alone
                                // decide the outcome: sales give success, and none give failure.
                                if (objSaleRecord != null && objSaleRecord.Count > 0)
                                {
                                    double objTotalTipOnCard = 0; double objTotalCash = 0; double objTotalCheck = 0; int objNoOfChecks = 0;
                                    foreach (var objData in objSaleRecord)
                                    {
                                        CashRecordRequest objResult = new CashRecordRequest();
                                        objResult.IsSale = true;

                                        objResult.InvoiceUTCDateTime = Convert.ToString(objData.CreatedDate);
                                        objResult.CreatedDate = String.IsNullOrEmpty(merchantTimeZone) ? Convert.ToString(objData.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.CreatedDate), merchantTimeZone).ToString();
                                        objResult.UserName = objDLDetails.getEmployeeNameById(objDataBase, Convert.ToInt32(recordRequest.CashSaleUserId), true);
                                        objResult.CashSaleUserId = recordRequest.CashSaleUserId;
                                        objResult.CashAmount = Convert.ToDouble(objData.TotalCash);
                                        objResult.CheckAmount = Convert.ToDouble(objData.TotalCheck);
                                        objResult.TotalTipOnCard = Convert.ToDouble(objData.TotalTip);
                                        objResult.InvoiceNumber = objData.OrderNumber;
                                        objResult.ReceiptNumber = objData.ReceiptNumber;
                                        objResult.TenderType = objData.TenderType;
                                        objResult.PaymentMode = objData.PaymentMode;
                                        objResult.NoOfCheck = Convert.ToInt32(objData.NoOfChecks);
                                        objTotalTipOnCard = objTotalTipOnCard + Convert.ToDouble(objData.TotalTip);
                                        objTotalCash = objTotalCash + Convert.ToDouble(objData.TotalCash);
                                        objTotalCheck = objTotalCheck + Convert.ToDouble(objData.TotalCheck);
                                        objNoOfChecks = objNoOfChecks + Convert.ToInt32(objData.NoOfChecks);
                                        lstResult.Add(objResult);
                                    }
                                    // The totals come only from this employee's sales. RegisterId,
                                    // RegisterName and AssignTo are not copied into the response
                                    // on this path.
                                    objRecordResponse.TotalTipOnCard = objRecordResponse.TotalTipOnCard + objTotalTipOnCard;
                                    objRecordResponse.TotalCash = objRecordResponse.TotalCash + objTotalCash;
                                    objRecordResponse.TotalCheck = objRecordResponse.TotalCheck + objTotalCheck;
                                    objRecordResponse.NoOfChecks = objRecordResponse.NoOfChecks + objNoOfChecks;

                                    // lstResult holds only sale entries at this point, so the sort
                                    // just reorders them by their converted CreatedDate.
                                    if (lstResult != null)
                                    {
                                        if (lstResult != null && lstResult.Count > 0)
                                        {
                                            objRecordResponse.CashRecordData = lstResult.OrderByDescending(x => Convert.ToDateTime(x.CreatedDate).Date).ThenByDescending(x => Convert.ToDateTime(x.CreatedDate).TimeOfDay).ToList();
                                        }
                                    }

                                    // Success here requires at least one positive-cash sale.
                                    objRecord.ResponseData = objRecordResponse;
                                    objRecord.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                                    objRecord.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    objRecord.Message = GenericHandler.GetResourceValue("Success", userLanguage);
                                    return objRecord;
                                }
                                else
                                {
                                    // The employee has a register but no qualifying records and no
                                    // cash sales. ResponseData stays unset and the localized
                                    // messages report the failure.
                                    objRecord.Message = GenericHandler.GetResourceValue("RecordNotFound", userLanguage);
                                    objRecord.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                    objRecord.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    return objRecord;
                                }
                            }
                        }
                        else
                        {
                            //-----------Pay Record---------//
                            var objSaleRecord = objDataBase.usp_GetTransactionTotal(recordRequest.CashSaleUserId, true, userId, true).Where(x => x.TotalCash > 0).OrderByDescending(x => x.CreatedDate).ToList();
                            // No employee register matched, so only the employee's sales are read.
                            // Register fields stay at 0 and empty, and no register identity is
                            // written to the response.
                            if (objSaleRecord != null && objSaleRecord.Count > 0)
                            {
                                double objTotalTipOnCard = 0; double objTotalCash = 0; double objTotalCheck = 0; int objNoOfChecks = 0;
                                foreach (var objData in objSaleRecord)
                                {
                                    CashRecordRequest objResult = new CashRecordRequest();
                                    objResult.IsSale = true;

                                    objResult.InvoiceUTCDateTime = Convert.ToString(objData.CreatedDate);
                                    objResult.CreatedDate = String.IsNullOrEmpty(merchantTimeZone) ? Convert.ToString(objData.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.CreatedDate), merchantTimeZone).ToString();
                                    objResult.UserName = objDLDetails.getEmployeeNameById(objDataBase, Convert.ToInt32(recordRequest.CashSaleUserId), true);
                                    objResult.CashSaleUserId = recordRequest.CashSaleUserId;
                                    objResult.CashAmount = Convert.ToDouble(objData.TotalCash);
                                    objResult.CheckAmount = Convert.ToDouble(objData.TotalCheck);
                                    objResult.TotalTipOnCard = Convert.ToDouble(objData.TotalTip);
                                    objResult.InvoiceNumber = objData.OrderNumber;
                                    objResult.ReceiptNumber = objData.ReceiptNumber;
                                    objResult.TenderType = objData.TenderType;
                                    objResult.PaymentMode = objData.PaymentMode;
                                    objResult.NoOfCheck = Convert.ToInt32(objData.NoOfChecks);
                                    objTotalTipOnCard = objTotalTipOnCard + Convert.ToDouble(objData.TotalTip);
                                    objTotalCash = objTotalCash + Convert.ToDouble(objData.TotalCash);
                                    objTotalCheck = objTotalCheck + Convert.ToDouble(objData.TotalCheck);
                                    objNoOfChecks = objNoOfChecks + Convert.ToInt32(objData.NoOfChecks);
                                    lstResult.Add(objResult);
                                }
                                // Totals accumulate into a response that has not been touched
                                // before on this path, so they equal this employee's sales totals.
                                objRecordResponse.TotalTipOnCard = objRecordResponse.TotalTipOnCard + objTotalTipOnCard;
                                objRecordResponse.TotalCash = objRecordResponse.TotalCash + objTotalCash;
                                objRecordResponse.TotalCheck = objRecordResponse.TotalCheck + objTotalCheck;
                                objRecordResponse.NoOfChecks = objRecordResponse.NoOfChecks + objNoOfChecks;

                                // The list holds only sales here. It is sorted newest first by the
                                // converted CreatedDate.
                                if (lstResult != null && lstResult.Count > 0)
                                {
                                    objRecordResponse.CashRecordData = lstResult.OrderByDescending(x => Convert.ToDateTime(x.CreatedDate).Date).ThenByDescending(x => Convert.ToDateTime(x.CreatedDate).TimeOfDay).ToList();
                                }

                                // The result is set without returning, so it is handed back by the
                                // final return after the using block closes.
                                objRecord.ResponseData = objRecordResponse;
                                objRecord.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                                objRecord.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                objRecord.Message = GenericHandler.GetResourceValue("Success", userLanguage);
                            }
                            else
                            {
                                // Failure when the employee has neither a register nor any
                                // positive-cash sale.
                                objRecord.Message = GenericHandler.GetResourceValue("RecordNotFound", userLanguage);
                                objRecord.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                                objRecord.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return objRecord;
                            }
                        }

                    }


                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while parsing dates during the sort, is
                // logged. It becomes a Failed status with the RecordNotFound message in whatever
                // language was resolved before the failure.
                ErrorLogging.LogError(ex);
                objRecord.Message = GenericHandler.GetResourceValue("RecordNotFound", userLanguage);
                objRecord.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                objRecord.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            // Reached after the catch block and after the employee paths that set a result without
            // returning. It is also reached when no house register matches, in which case
            // objRecord carries only the values it was constructed with.
            return objRecord;
        }
        #endregion
    }
}
