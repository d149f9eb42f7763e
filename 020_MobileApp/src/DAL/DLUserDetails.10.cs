/*
 * Builds the full detail of one saved cash count for the mobile app. It resolves the calling user,
 * reads the FinalCashRegister row named by the request, and fills a GetPastCountDetail with its
 * totals, denomination counts, checks, register data, register records and cash payments. The
 * logged-in user decides three things used later: the language of the status texts, the
 * merchant-level user id that scopes the count lookup, and the merchant time zone applied to
 * start, end and sale times. All queries run on one MobileApp_Entities context opened for the
 * call. Every outcome, including exceptions, returns a response carrying a localized Status,
 * Message and StatusCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Web.Configuration;
using MobileApp.Model;
using MobileApp.Model.CashTrackingModel;
using MobileApp.Utility;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using MobileApp.DAL;




namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        #region Get Past Count
        /// <summary>
        /// Returns Success with ResponseData filled when CashCountId is positive and matches an
        /// active, undeleted count belonging to the caller's merchant. A non-positive id, no
        /// matching row, or an exception yields RecordNotFound with Failed instead.
        /// </summary>
        public GetPastCountDetailResponse GetPastCountDetail(GetPastCountListRequest request)
        {
            GetPastCountDetailResponse objGetPastCountDetailResponse = new GetPastCountDetailResponse();
            GetPastCountDetail objData = new GetPastCountDetail();
            List<FinalCashCountRequest> objPopData = new List<FinalCashCountRequest>();
            List<MobileApp.Model.CashTrackingModel.CheckDetails> objCheckDetailsList = new List<MobileApp.Model.CashTrackingModel.CheckDetails>();
            // Collects both kinds of entries shown with the count: register cash records are added
            // first and cash payment entries are appended after them, so CashRecordData keeps that
            // order.
            List<CashRecordRequest> objCashRecords = new List<CashRecordRequest>();
            // Default language for the status texts; it stays in use when the user lookup fails or
            // throws before the user's own language is read, so the catch block can also fall back
            // to it.
            string userLanguage = "US";
            // Merchant-level id used to scope the count lookup; it stays 0 until the user is
            // resolved.
            int UserId = 0;
            string MerchantTimeZone = string.Empty;

            try
            {

                // One context serves every query and is also passed to the employee name lookups,
                // so it lives until the response is built; the early returns inside still dispose
                // it because they leave the using block.
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    #region Get TimeZone

                    // Resolves the caller from the logged-in user name and parent id in the
                    // request; only the first row the procedure returns is used.
                    var dbUser = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();

                    // When the user is found, the language is read with the caller's own id and
                    // sub-user flag.
                    if (!object.Equals(dbUser, null))
                    {
                        //get user language
                        userLanguage = objDLDetails.GetUserLanguage(Convert.ToInt32(dbUser.UserId), Convert.ToBoolean(dbUser.IsSubUser));
                    }
                    // A sub-user acts for its parent, so counts are looked up under the parent id.
                    // For example, a sub-user with UserId 42 and Parent_UserId 7 gives UserId 7,
                    // and a main user with UserId 7 also gives 7.
                    if (dbUser.IsSubUser == true)
                    {
                        UserId = Convert.ToInt32(dbUser.Parent_UserId);
                    }
                    else
                    {
                        UserId = Convert.ToInt32(dbUser.UserId);
                    }

                    // The time zone is fetched with the caller's own id and sub-user flag rather
                    // than the resolved merchant id; FirstOrDefault leaves it null when the
                    // procedure returns no rows.
                    MerchantTimeZone = db.usp_MobileMerchantInfoByUserId(dbUser.UserId, dbUser.IsSubUser).Select(x => x.MerchantTimeZone).FirstOrDefault();
                    #endregion

                    // Ids of zero or below are answered as RecordNotFound without querying the
                    // count table.
                    if (request.CashCountId > 0)
                    {

                        // Matches an active, undeleted count that either names the merchant as its
                        // parent or was created by the merchant directly as a non-sub-user. A
                        // count with this id owned by another merchant is treated as not found.
                        FinalCashRegister objFinalCashRegister = db.FinalCashRegister.Where(x => x.ID == request.CashCountId && x.IsActive == true && x.IsDeleted == false
                        && (x.ParentUserId == UserId || (x.UserId == UserId && x.IsSubUser == false))).FirstOrDefault();
                        if (objFinalCashRegister != null)
                        {

                            // Money totals are sent as strings; Convert.ToString turns a null
                            // value into an empty string rather than throwing.
                            objData.ActualTotalCash = Convert.ToString(objFinalCashRegister.ActualTotalCash);
                            objData.ActualTotalCheck = Convert.ToString(objFinalCashRegister.ActualTotalCheck);
                            objData.ActualTotalTip = Convert.ToString(objFinalCashRegister.ActualTotalTip);
                            objData.CashSaleUserId = objFinalCashRegister.CashSaleUserId;
                            objData.UserId = objFinalCashRegister.UserId;
                            objData.IsSubUser = objFinalCashRegister.IsSubUser;
                            // A CashSaleUserId of 0 means the count is not tied to an employee, so
                            // the house label is shown instead of a looked-up name.
                            objData.EmployeeName = objFinalCashRegister.CashSaleUserId != 0 ? objDLDetails.getEmployeeNameById(db, Convert.ToInt32(objFinalCashRegister.CashSaleUserId), true) : MobileAppStaticValue.AssignToHouse;
                            objData.ParentUserId = objFinalCashRegister.ParentUserId;
                            objData.CreatedDateTime = Convert.ToString(objFinalCashRegister.CreatedDateTime);
                            objData.RegisterId = Convert.ToInt32(objFinalCashRegister.RegisterId);
                            objData.TotalCashAmount = Convert.ToString(objFinalCashRegister.TotalCashAmount);
                            objData.TotalCashSale = Convert.ToString(objFinalCashRegister.TotalCashSale);
                            objData.TotalCashInAmount = Convert.ToString(objFinalCashRegister.TotalCashInAmount);
                            objData.TotalCashOutAmount = Convert.ToString(objFinalCashRegister.TotalCashOutAmount);
                            objData.TotalCheckAmount = Convert.ToString(objFinalCashRegister.TotalCheckAmount);
                            objData.TotalTipOnCard = Convert.ToString(objFinalCashRegister.TotalTipOnCard);
                            objData.ExtraCashAmount = Convert.ToString(objFinalCashRegister.ExtraCashAmount);
                            objData.TotalAmount = Convert.ToString(objFinalCashRegister.TotalAmount);
                            // Denomination counts are copied as integers; Convert.ToInt32 turns a
                            // null value into 0, so a missing count shows as zero.
                            objData.Count_dollar_100 = Convert.ToInt32(objFinalCashRegister.Count_dollar_100);
                            objData.Count_dollar_50 = Convert.ToInt32(objFinalCashRegister.Count_dollar_50);
                            objData.Count_dollar_20 = Convert.ToInt32(objFinalCashRegister.Count_dollar_20);
                            objData.Count_dollar_10 = Convert.ToInt32(objFinalCashRegister.Count_dollar_10);
                            objData.Count_dollar_5 = Convert.ToInt32(objFinalCashRegister.Count_dollar_5);
                            objData.Count_dollar_2 = Convert.ToInt32(objFinalCashRegister.Count_dollar_2);
                            objData.Count_dollar_1 = Convert.ToInt32(objFinalCashRegister.Count_dollar_1);
                            objData.Count_coin_50c = Convert.ToInt32(objFinalCashRegister.Count_coin_50c);
                            objData.Count_coin_25c = Convert.ToInt32(objFinalCashRegister.Count_coin_25c);
                            objData.Count_coin_10c = Convert.ToInt32(objFinalCashRegister.Count_coin_10c);
                            objData.Count_coin_5c = Convert.ToInt32(objFinalCashRegister.Count_coin_5c);
                            objData.Count_coin_1c = Convert.ToInt32(objFinalCashRegister.Count_coin_1c);
                            objData.IsCountWithDenomination = objFinalCashRegister.IsCountWithDenomination;
                            objData.CashCountId = objFinalCashRegister.ID;
                            objData.IsActive = objFinalCashRegister.IsActive;
                            objData.IsDeleted = objFinalCashRegister.IsDeleted;
                            // Loads every check recorded against this count. Checks is assigned
                            // only when at least one exists; otherwise it keeps whatever value
                            // GetPastCountDetail starts with.
                            var checkDetail = db.CheckDetail.Where(x => x.CashCountId == objFinalCashRegister.ID).ToList();
                            if (checkDetail != null && checkDetail.Count > 0)
                            {
                                foreach (var ck in checkDetail)
                                {
                                    MobileApp.Model.CashTrackingModel.CheckDetails obj = new MobileApp.Model.CashTrackingModel.CheckDetails();
                                    obj.CheckId = ck.CheckId;
                                    obj.CheckNumber = ck.CheckNumber;
                                    obj.CheckAmount = Convert.ToString(ck.CheckAmount);
                                    obj.CashCountId = ck.CashCountId;
                                    objCheckDetailsList.Add(obj);

                                }
                                if (objCheckDetailsList != null && objCheckDetailsList.Count > 0)
                                {
                                    objData.Checks = objCheckDetailsList;
                                }
                            }
                            // The count's RegisterId is matched against CT_UserId of AddRegister.
                            // If no register row matches, the register name, device fields,
                            // StartTime and EndTime are left unset.
                            AddRegister objRegister = db.AddRegister.Where(x => x.CT_UserId == objFinalCashRegister.RegisterId).FirstOrDefault();
                            if (objRegister != null)
                            {
                                // By the match above, this equals the RegisterId already copied
                                // from the count.
                                objData.RegisterId = objRegister.CT_UserId;
                                objData.RegisterName = objRegister.CT_UserName;
                                objData.MacAddress = objRegister.MacAddress;
                                objData.AssignTo = objRegister.AssignTo;
                                objData.IsTPT = objRegister.IsTPT;
                                objData.IsBluetooth = objRegister.IsBluetooth;
                                objData.DeviceName = objRegister.DeviceName;
                                // StartTime comes from the newest register record for this
                                // register that is inactive and not marked as a new register. It
                                // is read as a string so that an absent date can be tested as
                                // empty.
                                objData.StartTime = Convert.ToString(db.CashRegisterRecords.Where(x => x.CT_UserId == objRegister.CT_UserId
                                && x.isActive == false && x.isRegisterNew == false).OrderByDescending(x => x.CreatedDate).Select(x => x.CreatedDate).FirstOrDefault());

                                if (!string.IsNullOrEmpty(objData.StartTime))
                                {
                                    // The string is parsed back with Convert.ToDateTime and
                                    // shifted into the merchant time zone.
                                    objData.StartTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.StartTime), MerchantTimeZone));
                                }
                                else
                                {
                                    // With no matching record, the register's own creation date is
                                    // used as the start instead.
                                    objData.StartTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objRegister.CreatedDate), MerchantTimeZone));
                                }

                                // EndTime is the creation date of the newest undeleted
                                // CashRegister row for this register that is flagged as the last
                                // submitted one.
                                objData.EndTime = Convert.ToString(db.CashRegister.Where(x => x.RegisterId == objRegister.CT_UserId
                                && x.IsDeleted == false && x.IsLastSubmitted == true).OrderByDescending(x => x.CreatedDate).Select(x => x.CreatedDate).FirstOrDefault());

                                // Unlike StartTime, there is no fallback: when no such row exists,
                                // EndTime stays empty and is not converted.
                                if (!string.IsNullOrEmpty(objData.EndTime))
                                {
                                    objData.EndTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(objData.EndTime), MerchantTimeZone));
                                }
                            }
                            //get CashRecordData
                            var cashRecords = db.CashRegisterRecords.Where(x => x.FinalCashRegisterId == objFinalCashRegister.ID && x.isDeleted == false
                            && x.Reason != MobileAppStaticValue.CashInReason && x.CT_UserId == objFinalCashRegister.RegisterId).OrderByDescending(x => x.CashRecordId).ToList();

                            // The records above are this register's undeleted records linked to
                            // this count, excluding those with the cash-in reason, ordered newest
                            // CashRecordId first. CashRecordData is set here only when that list
                            // is non-empty.
                            if (cashRecords != null && cashRecords.Count > 0)
                            {
                                foreach (var item in cashRecords)
                                {
                                    CashRecordRequest objCashRecord = new CashRecordRequest();
                                    if (item != null)
                                    {
                                        // IsSale false marks these as register movements, as
                                        // opposed to the payment entries added below with IsSale
                                        // true.
                                        objCashRecord.IsSale = false;
                                        objCashRecord.CashRecordId = item.CashRecordId;
                                        objCashRecord.IsCashOut = item.IsCashOut;
                                        objCashRecord.CashInAmount = item.CashInAmount;
                                        objCashRecord.CashOutAmount = item.CashOutAmount;
                                        objCashRecord.OtherCashAmount = item.OtherCashAmount;
                                        objCashRecord.Reason = item.Reason;
                                        objCashRecord.isSelected_dollar_100 = item.isSelected_dollar_100;
                                        objCashRecord.isSelected_dollar_50 = item.isSelected_dollar_50;
                                        objCashRecord.isSelected_dollar_20 = item.isSelected_dollar_20;
                                        objCashRecord.isSelected_dollar_10 = item.isSelected_dollar_10;
                                        objCashRecord.isSelected_dollar_5 = item.isSelected_dollar_5;
                                        objCashRecord.isSelected_dollar_2 = item.isSelected_dollar_2;
                                        objCashRecord.isSelected_dollar_1 = item.isSelected_dollar_1;
                                        objCashRecord.isSelected_coin_50c = item.isSelected_coin_50c;
                                        objCashRecord.isSelected_coin_25c = item.isSelected_coin_25c;
                                        objCashRecord.isSelected_coin_10c = item.isSelected_coin_10c;
                                        objCashRecord.isSelected_coin_5c = item.isSelected_coin_5c;
                                        objCashRecord.isSelected_coin_1c = item.isSelected_coin_1c;
                                        objCashRecord.isPastCount = item.isPastCount;
                                        objCashRecord.CreatedBy = Convert.ToInt32(item.CreatedBy);
                                        objCashRecord.CreatedDate = Convert.ToString(item.CreatedDate);
                                        objCashRecord.ModifiedDate = Convert.ToString(item.ModifiedDate);
                                        objCashRecord.ParentUserId = Convert.ToInt32(item.ParentUserId);
                                        objCashRecord.RegisterId = item.CT_UserId;
                                        objCashRecord.isActive = item.isActive;
                                        objCashRecord.isDeleted = item.isDeleted;
                                        objCashRecord.isRegisterNew = item.isRegisterNew;
                                        objCashRecord.CashDrawerPermissionUserId = item.CashDrawerPermissionUserId;
                                        objCashRecord.CashSaleUserId = item.CashSaleUserId;
                                        // The employee name is looked up by this record's
                                        // CashSaleUserId through objDLDetails, using the open
                                        // context.
                                        objCashRecord.UserName = objDLDetails.getEmployeeNameById(db, Convert.ToInt32(item.CashSaleUserId), true);
                                        objCashRecords.Add(objCashRecord);
                                    }
                                }
                                objData.CashRecordData = objCashRecords;
                            }
                            //get MobilePaymentDetail entry
                            List<MobilePaymentDetail> objOrderDetail = db.MobilePaymentDetail.Where(x => x.FinalCashSubmittedId == request.CashCountId && x.PaymentMode == MobileAppStaticValue.Cash).ToList();
                            // Payment entries are those submitted with this count id and stored
                            // with the cash payment mode. They are appended to the same list, so
                            // CashRecordData ends up holding register records followed by
                            // payments, and it is set below even when no register records were
                            // found.
                            if (objOrderDetail != null && objOrderDetail.Count > 0)
                            {
                                double totalTipAmount = 0;
                                double totalCashAmount = 0;
                                double totalRegisterCashAmount = 0;
                                int count = 0;
                                foreach (var item in objOrderDetail)
                                {
                                    CashRecordRequest objCashRecord = new CashRecordRequest();
                                    // InvoiceUTCDateTime keeps the stored time, while CreatedDate
                                    // is shifted into the merchant time zone, or left as stored
                                    // when no time zone was found.
                                    objCashRecord.InvoiceUTCDateTime = Convert.ToString(item.CreatedDate);
                                    objCashRecord.CreatedDate = string.IsNullOrEmpty(MerchantTimeZone) ? Convert.ToString(item.CreatedDate) : GenericHandler.ConvertTimeZone(Convert.ToDateTime(item.CreatedDate), MerchantTimeZone).ToString();
                                    // The payment's CreatedOn value is carried in CashSaleUserId.
                                    objCashRecord.CashSaleUserId = item.CreatedOn;
                                    if (!string.IsNullOrEmpty(item.PaymentMode))
                                    {
                                        // Cash is matched case-insensitively here, while the
                                        // ChequeScan test below is case-sensitive; a mode matching
                                        // neither leaves both amounts at their defaults.
                                        if (item.PaymentMode.ToLower() == MobileAppStaticValue.Cash.ToLower())
                                        {
                                            objCashRecord.CashAmount = Convert.ToDouble(item.PaidAmount);
                                        }

                                        if (item.PaymentMode == MobileAppStaticValue.ChequeScan)
                                        {
                                            objCashRecord.CheckAmount = Convert.ToDouble(item.PaidAmount);
                                        }
                                    }
                                    // A tip is copied onto the entry only for the EMV tender type.
                                    if (item.TenderType == MobileAppStaticValue.EMV)
                                    {
                                        objCashRecord.TotalTipOnCard = Convert.ToDouble(item.TipAmount);
                                    }
                                    objCashRecord.IsSale = true;
                                    objCashRecord.InvoiceNumber = item.OrderNumber;
                                    objCashRecord.ReceiptNumber = item.ReceiptNumber;
                                    objCashRecord.TenderType = item.TenderType;
                                    objCashRecord.PaymentMode = item.PaymentMode;
                                    totalTipAmount = totalTipAmount + Convert.ToDouble(item.TipAmount);
                                    totalCashAmount = totalCashAmount + Convert.ToDouble(item.PaidAmount);
                                    totalRegisterCashAmount = totalRegisterCashAmount + Convert.ToDouble(item.PaidAmount);
                                    objCashRecord.RegisterId = item.RegisterId;
                                    objCashRecords.Add(objCashRecord);
                                }
                                objData.CashRecordData = objCashRecords;
                            }

                            // ResponseData is attached only on this success path; Status and
                            // Message carry the same localized Success text.
                            objGetPastCountDetailResponse.ResponseData = objData;
                            objGetPastCountDetailResponse.Status = GenericHandler.GetResourceValue("Success", userLanguage);
                            objGetPastCountDetailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            objGetPastCountDetailResponse.Message = GenericHandler.GetResourceValue("Success", userLanguage);
                        }
                        else
                        {
                            objGetPastCountDetailResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", userLanguage);
                            objGetPastCountDetailResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                            objGetPastCountDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            // Returns as soon as the count is missing, so none of the detail
                            // queries run.
                            return objGetPastCountDetailResponse;
                        }
                    }
                    else
                    {
                        // Same response as a missing count, so callers cannot tell an invalid id
                        // from an unknown one.
                        objGetPastCountDetailResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", userLanguage);
                        objGetPastCountDetailResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                        objGetPastCountDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return objGetPastCountDetailResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookups or conversions is logged and then reported with the
                // same texts as a missing record.
                ErrorLogging.LogError(ex);
                objGetPastCountDetailResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", userLanguage);
                objGetPastCountDetailResponse.Status = GenericHandler.GetResourceValue("Failed", userLanguage);
                objGetPastCountDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            // Reached after success or after the catch block; the two not-found branches return
            // earlier.
            return objGetPastCountDetailResponse;
        }
        #endregion
    }
}
