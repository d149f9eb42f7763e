/*
 * Handles several mobile data-access tasks: listing payments for tip adjustment, looking up
 * employee names, returning a user's profile by email, writing a tip or sale into the cash
 * register tables, and checking register assignment. The list and profile methods open their own
 * MobileApp_Entities context. The name helpers and register methods take a context from their
 * caller, so their reads and writes go through that caller's context. Status and message text
 * comes from GenericHandler resources, localized through a culture string found for the user.
 * Exceptions are logged through ErrorLogging and either turned into a failed response or
 * swallowed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using MobileApp.Utility;
using Newtonsoft.Json;
using MobileApp.Model;
using System.Globalization;
using MobileApp.DAL;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Builds the tip-adjustment payment list for the logged-in merchant or sub-user. A stored
        /// procedure supplies the receipt numbers. Each receipt is then loaded through
        /// GetReceiptData and mapped to a PaymentDetail. When IsPageSetUp is set, the receipts are
        /// sliced into one page and the paging fields are filled in. Every outcome is returned as a
        /// response with a status code; the catch turns any exception into a failed
        /// "TransactionNotFound" response.
        /// </summary>
        public GetTipAdjustmentResponse GetTipAdjustmentList(TipAdjustmentInRestaurant request)
        {
            GetTipAdjustmentResponse response = new GetTipAdjustmentResponse();
            MerchantInfo mInfo = new MerchantInfo();
            // Stays 0 when no merchant row is found, and is then passed as-is to the tip
            // procedure.
            int UserId = 0;
            // Holds the user's culture for resource lookups. It stays empty until the merchant row
            // is read, so early failures use the empty culture.
            string CultureInfo = string.Empty;
            bool isDataLeft = false;
            int PageSize = 0;
            int PacketCount = 0;
            // Never reassigned, so FetchRecords falls back to 0 through it when no data is left.
            int RowCount = 0;
            int StartRecord = 0;
            int FetchRecords = 0;
            // Sent as the first argument of usp_GetTipAdjustmentTransaction.
            bool isTipAll = false;
            // PageSize is the requested row count, or 0 if the request gives none or a
            // non-positive value.
            if (Convert.ToInt32(request.RowCount) > 0)
            {
                PageSize = Convert.ToInt32(request.RowCount);
            }
            // StartRecord is the zero-based offset of the requested page. For example, RowCount 10
            // and PacketCount 2 give StartRecord 20, which skips the first two pages of ten.
            if (Convert.ToInt32(request.PacketCount) > 0)
            {
                StartRecord = PageSize * Convert.ToInt32(request.PacketCount);
            }

            try
            {
                using (var databaseContext = new MobileApp_Entities())
                {
                    // Resolves the logged-in user name and parent id to a merchant row; only the
                    // first match is used.
                    var detailResponse = databaseContext.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(detailResponse, null))
                    {
                        // Looks up the language from the resolved user id and sub-user flag, so
                        // all later messages use this culture.
                        CultureInfo = GetUserLanguage(Convert.ToInt32(detailResponse.UserId), Convert.ToBoolean(detailResponse.IsSubUser));
                        if (Convert.ToBoolean(detailResponse.IsSubUser))
                        {
                            UserId = Convert.ToInt32(detailResponse.UserId);
                        }
                        else
                        {
                            UserId = Convert.ToInt32(detailResponse.UserId);
                        }
                        // Merchant details supply MerchantTimeZone and AutoHostTime for the date
                        // fields built below.
                        mInfo = GetMerchantDetails(detailResponse.UserId.GetValueOrDefault(), detailResponse.IsSubUser.GetValueOrDefault());
                    }


                    if (!object.Equals(UserId, null))
                    {
                        InvoicePaymentList payments = new InvoicePaymentList();
                        List<PaymentDetail> paymentdetails = new List<PaymentDetail>();
                        List<string> receiptNo = new List<string>();


                        // isTipAll is set to true only when the request's IsAllTips is false;
                        // otherwise it stays false.
                        if (!request.IsAllTips)
                        {
                            isTipAll = true;
                        }
                        // Only the receipt numbers are kept; each full row is fetched separately
                        // per receipt below.
                        receiptNo = (databaseContext.usp_GetTipAdjustmentTransaction(isTipAll, UserId)).Select(x => x.ReceiptNumber).ToList();

                        // An empty receipt list ends the call with a failed "TransactionNotFound"
                        // response before any paging or mapping.
                        if (receiptNo.Count == 0)
                        {
                            response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            response.Message = GenericHandler.GetResourceValue("TransactionNotFound", CultureInfo);
                            return response;
                        }

                        if (receiptNo != null && receiptNo.Count > 0)
                        {

                            // The paged branch slices the receipt list and sets the paging
                            // outputs. The other branch maps every receipt and leaves PacketCount,
                            // FetchRecords and isDataLeft at their initial values.
                            if (request.IsPageSetUp)
                            {

                                // With StartRecord 20 and PageSize 10, receipts 21 to 30 are kept.
                                if (PageSize != 0)
                                {
                                    receiptNo = receiptNo.Skip(StartRecord).Take(PageSize).ToList();
                                }
                                else
                                {
                                    // Without a page size this takes at most one receipt from
                                    // StartRecord.
                                    receiptNo = receiptNo.Skip(StartRecord).Take(PageSize + 1).ToList();
                                }

                                // A full page is taken as a sign that more receipts may follow.
                                // When the remaining count is an exact multiple of the page size,
                                // the last full page still reports more.
                                if (receiptNo.Count == PageSize)
                                {
                                    isDataLeft = true;
                                }

                                // When more data is reported, RowCount returns the page size;
                                // otherwise it returns 0 through the unchanged RowCount local.
                                FetchRecords = isDataLeft ? PageSize : RowCount;
                                // This is the next page index to request. With StartRecord 20 and
                                // PageSize 10 a full page gives 20/10+1 = 3; with no data left it
                                // is 0.
                                PacketCount = isDataLeft ? (StartRecord / PageSize) + 1 : 0;

                                foreach (var receipt in receiptNo)
                                {
                                    if (receipt != null)
                                    {
                                        // Each receipt costs one more database call. A receipt
                                        // with no data row is skipped silently, so the page can
                                        // hold fewer details than receipts.
                                        var res = (databaseContext.GetReceiptData(receipt)).FirstOrDefault();
                                        if (res != null)
                                        {
                                            PaymentDetail payobj = new PaymentDetail();

                                            // The auto-host time zone comes from application
                                            // settings, separate from the merchant's own time
                                            // zone.
                                            string TimeZone = ConfigurationManager.AppSettings["AutoHostTimeZone"];
                                            #region GetData 
                                            payobj.IsTipAdjusted = res.MPDIsTipAdjusted;
                                            payobj.OrderNumber = res.MPDOrderNumber;
                                            payobj.TenderType = res.MPDTenderType;
                                            payobj.PaidAmount = res.MPDPaidAmount;
                                            payobj.TipAmount = res.TipAmount;
                                            // CreatedDate is shown in the merchant's time zone. A
                                            // null creation date goes through Convert.ToDateTime
                                            // as DateTime.MinValue.
                                            payobj.CreatedDate = (GenericHandler.ConvertTimeZone(Convert.ToDateTime(res.MPDCreatedDate), mInfo.MerchantTimeZone)).ToString();
                                            // For the auto-close time, a null creation date falls
                                            // back to the current UTC time.
                                            var AuCd = GenericHandler.ConvertTimeZone(res.MPDCreatedDate ?? DateTime.UtcNow, TimeZone);
                                            // Keeps only the calendar day in the auto-host zone,
                                            // formatted month/day/year so it can be joined with
                                            // the merchant's AutoHostTime.
                                            var date = AuCd.Date.ToString("MM/dd/yyyy");
                                            // The day plus the merchant's AutoHostTime is parsed
                                            // back into a DateTime. This is the moment in the
                                            // auto-host zone when the batch auto-closes for that
                                            // day.
                                            DateTime dt = Convert.ToDateTime(date + " " + Convert.ToString(mInfo.AutoHostTime));
                                            // The auto-close moment is converted from the
                                            // auto-host zone to UTC and sent as text.
                                            payobj.AutoCloseDateTime = (GenericHandler.ConvertTimeToUTC(dt, TimeZone)).ToString();

                                            payobj.AmountChanges = Convert.ToDouble(res.IDSAmountChanges);
                                            payobj.AmountTender = Convert.ToDouble(res.IDSAmountTender);
                                            payobj.AID = (res.TIAID == null) ? string.Empty : res.TIAID;
                                            payobj.AuthCode = (res.TIAuthCode == null) ? string.Empty : res.TIAuthCode;
                                            payobj.IVULotoID = Convert.ToInt32(res.TIIVULotoID);
                                            payobj.ReceiptNumber = res.MPDReceiptNumber;
                                            payobj.PaymentMode = res.PaymentMode;
                                            payobj.PaymentStatus = res.PaymentStatus;
                                            payobj.OrderDiscount = res.OrderDiscount;
                                            payobj.OrderType = res.OrderType;
                                            payobj.TaxAmount = res.TaxAmount;
                                            payobj.ItemIds = res.ItemIds;
                                            payobj.SplitItemIds = res.SplitItemIds;
                                            payobj.IsRefundedByAmount = res.IsRefundedByAmount;
                                            payobj.TypeOfRecord = (res.RecordType == null) ? string.Empty : res.RecordType;
                                            payobj.CreatedOn = res.MPDCreatedOn;
                                            payobj.IsSubUser = res.MPDIsSubUser;
                                            payobj.Parent_UserID = res.MPDParentUSerId;
                                            payobj.IsCaptured = res.MPDIsCaptured;
                                            // The employee name is looked up from the creator id,
                                            // in the sub-user or user table as the row's IsSubUser
                                            // flag says.
                                            payobj.EmployeeName = getEmployeeNameById(databaseContext, payobj.CreatedOn.GetValueOrDefault(), (bool)payobj.IsSubUser);
                                            // In the paged branch the card and transaction fields
                                            // are always copied, whatever the tender type.
                                            payobj.CardNumber = (res.TICardNumber == null) ? string.Empty : res.TICardNumber;
                                            payobj.SystemTrace = Convert.ToInt32(res.TISystemTrace);
                                            payobj.ActualCardType = res.TICardType;
                                            payobj.CardIssuer = res.TICardIssuer;
                                            payobj.IVULotoID = Convert.ToInt32(res.TIIVULotoID);
                                            payobj.ID = Convert.ToInt32(res.TransactionID);
                                            payobj.TransactionNumber = Convert.ToString(res.TransactionID);
                                            #endregion
                                            paymentdetails.Add(payobj);
                                        }
                                    }
                                }

                                // The list is attached even when no receipt produced a row, so the
                                // success path below still runs.
                                payments.PaymentDetails = paymentdetails;
                                response.TipAdjustmentList = payments;
                            }
                            else
                            {
                                // The unpaged branch maps every receipt the procedure returned.
                                foreach (var receipt in receiptNo)
                                {
                                    if (receipt != null)
                                    {
                                        var res = (databaseContext.GetReceiptData(receipt)).FirstOrDefault();
                                        if (res != null)
                                        {
                                            PaymentDetail payobj = new PaymentDetail();
                                            string TimeZone = ConfigurationManager.AppSettings["AutoHostTimeZone"];
                                            #region GetData
                                            payobj.IsTipAdjusted = res.MPDIsTipAdjusted;
                                            payobj.OrderNumber = res.MPDOrderNumber;
                                            payobj.TenderType = res.MPDTenderType;
                                            payobj.PaidAmount = res.MPDPaidAmount;
                                            payobj.TipAmount = res.TipAmount;
                                            payobj.CreatedDate = (GenericHandler.ConvertTimeZone(Convert.ToDateTime(res.MPDCreatedDate), mInfo.MerchantTimeZone)).ToString();
                                            var AuCd = GenericHandler.ConvertTimeZone(res.MPDCreatedDate ?? DateTime.UtcNow, TimeZone);
                                            var date = AuCd.Date.ToString("MM/dd/yyyy");
                                            DateTime dt = Convert.ToDateTime(date + " " + Convert.ToString(mInfo.AutoHostTime));
                                            payobj.AutoCloseDateTime = (GenericHandler.ConvertTimeToUTC(dt, TimeZone)).ToString();

                                            payobj.AmountChanges = Convert.ToDouble(res.IDSAmountChanges);
                                            payobj.AmountTender = Convert.ToDouble(res.IDSAmountTender);
                                            payobj.AID = (res.TIAID == null) ? string.Empty : res.TIAID;
                                            payobj.AuthCode = (res.TIAuthCode == null) ? string.Empty : res.TIAuthCode;
                                            payobj.IVULotoID = Convert.ToInt32(res.TIIVULotoID);
                                            payobj.ReceiptNumber = res.MPDReceiptNumber;
                                            payobj.PaymentMode = res.PaymentMode;
                                            payobj.PaymentStatus = res.PaymentStatus;
                                            payobj.OrderDiscount = res.OrderDiscount;
                                            payobj.OrderType = res.OrderType;
                                            payobj.TaxAmount = res.TaxAmount;
                                            payobj.ItemIds = res.ItemIds;
                                            payobj.SplitItemIds = res.SplitItemIds;
                                            payobj.IsRefundedByAmount = res.IsRefundedByAmount;
                                            payobj.TypeOfRecord = (res.RecordType == null) ? string.Empty : res.RecordType;
                                            payobj.CreatedOn = res.MPDCreatedOn;
                                            payobj.IsSubUser = res.MPDIsSubUser;
                                            payobj.Parent_UserID = res.MPDParentUSerId;
                                            payobj.IsCaptured = res.MPDIsCaptured;
                                            payobj.EmployeeName = getEmployeeNameById(databaseContext, payobj.CreatedOn.GetValueOrDefault(), (bool)payobj.IsSubUser);
                                            // Here the card and transaction fields are copied only
                                            // when the tender type is "emv", compared after
                                            // lowercasing; other tenders keep their defaults.
                                            if (payobj.TenderType.ToLower().Equals("emv"))
                                            {
                                                payobj.CardNumber = (res.TICardNumber == null) ? string.Empty : res.TICardNumber;
                                                payobj.SystemTrace = Convert.ToInt32(res.TISystemTrace);
                                                payobj.ActualCardType = res.TICardType;
                                                payobj.CardIssuer = res.TICardIssuer;
                                                payobj.IVULotoID = Convert.ToInt32(res.TIIVULotoID);
                                                payobj.ID = Convert.ToInt32(res.TransactionID);
                                                payobj.TransactionNumber = Convert.ToString(res.TransactionID);
                                            }
                                            #endregion

                                            paymentdetails.Add(payobj);
                                        }
                                    }
                                }
                                payments.PaymentDetails = paymentdetails;
                                response.TipAdjustmentList = payments;
                            }
                        }
                        else
                        {
                            response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            response.Message = GenericHandler.GetResourceValue("TransactionNotFound", CultureInfo);
                            return response;
                        }
                        // A list attached in either branch leads to success. The paging fields are
                        // copied as computed, and they are all zero or false in the unpaged
                        // branch.
                        if (response.TipAdjustmentList != null)
                        {
                            response.PacketCount = PacketCount;
                            response.RowCount = FetchRecords;
                            response.IsDataLeft = isDataLeft;
                            // The success status is the enum name as-is, while the message is
                            // localized.
                            response.Status = MessageLog.Success.ToString();
                            response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            response.Message = GenericHandler.GetResourceValue("Success", CultureInfo);
                            return response;
                        }
                        else
                        {
                            response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            response.Message = GenericHandler.GetResourceValue("TransactionNotFound", CultureInfo);
                            return response;
                        }
                    }
                    else
                    {
                        response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Message = GenericHandler.GetResourceValue("invalidUser", CultureInfo);
                        return response;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, and the caller sees only the generic
                // "TransactionNotFound" failure.
                ErrorLogging.LogError(ex);
                response.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Message = GenericHandler.GetResourceValue("TransactionNotFound", CultureInfo);
                return response;
            }

        }
        /// <summary>
        /// Returns "FirstName LastName" for an employee. For a sub-user the MobileUserDetails row
        /// keyed by SubUserId is tried first, then the User table by the same id. If no row
        /// matches, the query result is null and not empty. Any exception is swallowed, and the
        /// value assigned so far is returned (empty string if nothing ran).
        /// </summary>
        public string getEmployeeNameById(MobileApp_Entities _db, int UserId, bool IsSubuser)
        {
            string resName = string.Empty;

            try
            {
                if (IsSubuser)
                {
                    // The concatenation is part of the query projection, so it is evaluated by the
                    // provider.
                    resName = _db.MobileUserDetails.Where(x => x.SubUserId == UserId).Select(x => x.FirstName + " " + x.LastName).FirstOrDefault();
                    if (string.IsNullOrEmpty(resName))
                    {
                        // A sub-user id with no name in MobileUserDetails falls back to the User
                        // table using the same id value.
                        resName = _db.User.Where(x => x.UserId == UserId).Select(x => x.FirstName + " " + x.LastName).FirstOrDefault();
                    }
                }
                else
                {
                    resName = _db.User.Where(x => x.UserId == UserId).Select(x => x.FirstName + " " + x.LastName).FirstOrDefault();
                }
            }
            catch
            {

            }
            return resName;
        }

        /// <summary>
        /// Same lookup order and error handling as getEmployeeNameById, but it returns only the
        /// first name.
        /// </summary>
        public string getEmployeeFirstNameById(MobileApp_Entities _db, int UserId, bool IsSubuser)
        {
            string resName = string.Empty;

            try
            {
                if (IsSubuser)
                {
                    resName = _db.MobileUserDetails.Where(x => x.SubUserId == UserId).Select(x => x.FirstName).FirstOrDefault();
                    if (string.IsNullOrEmpty(resName))
                    {
                        resName = _db.User.Where(x => x.UserId == UserId).Select(x => x.FirstName).FirstOrDefault();
                    }
                }
                else
                {
                    resName = _db.User.Where(x => x.UserId == UserId).Select(x => x.FirstName).FirstOrDefault();
                }
            }
            catch
            {

            }
            return resName;
        }
        /// <summary>
        /// Loads a user's profile from the VGetUserDashboardDetails view by email and copies it
        /// into a ListUserDetailRequest, which is returned as ResponseData. When an encrypted
        /// password is stored, the decrypted password is also returned. A missing row, or any
        /// exception such as a null EmailId in the request, ends in a failed "DetailsNotFound"
        /// response.
        /// </summary>
        public ListUserDetailResponse GetUserDetails(ListUserDetailRequest userDetailRequest)
        {
            ListUserDetailResponse userDetailResponse = new ListUserDetailResponse();
            ListUserDetailRequest userDetailReq = new ListUserDetailRequest();
            string CultureInfo = string.Empty;
            try
            {
                using (var databaseContext = new MobileApp_Entities())
                {
                    // The email match ignores surrounding spaces and letter case on both sides;
                    // only the first matching row is used.
                    VGetUserDashboardDetails vGetUserDashboardDetails = databaseContext.VGetUserDashboardDetails.Where(x => x.EmailId.Trim().ToLower() == userDetailRequest.EmailId.Trim().ToLower()).FirstOrDefault();
                    if (!object.Equals(vGetUserDashboardDetails, null))
                    {
                        // IsRetail is read through the same context before the other fields are
                        // copied.
                        userDetailReq.IsRetail = CheckIsRetail(vGetUserDashboardDetails.UserId, databaseContext);
                        // The language is always looked up as a non-sub-user for this profile.
                        CultureInfo = GetUserLanguage(Convert.ToInt32(vGetUserDashboardDetails.UserId), false);
                        userDetailReq.UserId = vGetUserDashboardDetails.UserId;
                        userDetailReq.UserName = vGetUserDashboardDetails.UserName;
                        userDetailReq.Password = vGetUserDashboardDetails.Password;
                        userDetailReq.FirstName = vGetUserDashboardDetails.FirstName;
                        userDetailReq.LastName = vGetUserDashboardDetails.LastName;
                        userDetailReq.EmailId = vGetUserDashboardDetails.EmailId;
                        userDetailReq.CreatedOn = vGetUserDashboardDetails.CreatedOn.ToString();
                        userDetailReq.UserMerchantID = vGetUserDashboardDetails.UserMerchantID;
                        userDetailReq.CountryCode = vGetUserDashboardDetails.CountryCode;
                        userDetailReq.DevicePIN = vGetUserDashboardDetails.DevicePIN;
                        userDetailReq.CreditTerminalID = vGetUserDashboardDetails.CreditTerminalID;
                        userDetailReq.CreditMerchantID = vGetUserDashboardDetails.CreditMerchantID;
                        userDetailReq.EncryptedPassword = vGetUserDashboardDetails.EncryptedPassword;
                        userDetailReq.IsUsBased = vGetUserDashboardDetails.IsUSBased;
                        userDetailReq.IsApproved = vGetUserDashboardDetails.IsApproved;
                        userDetailReq.TapMerchantID = vGetUserDashboardDetails.TapMerchantID;
                        userDetailReq.IsPayment = vGetUserDashboardDetails.IsPayment.GetValueOrDefault();
                        userDetailReq.MerchantCategoryCode = vGetUserDashboardDetails.MerchantCategoryCode;
                        userDetailReq.ELVIBEXMerchantCategoryIndustry = vGetUserDashboardDetails.ELVIBEXMerchantCategoryIndustry;
                        userDetailReq.IsParentLogin = vGetUserDashboardDetails.IsParentLogin;
                        // The password is decrypted only when an encrypted value is present;
                        // otherwise PlainPassword is left unset.
                        if (!string.IsNullOrEmpty(userDetailReq.EncryptedPassword))
                        {
                            userDetailReq.PlainPassword = EncryptManager.DecryptPassword(vGetUserDashboardDetails.EncryptedPassword);
                        }
                        userDetailResponse.ResponseData = userDetailReq;
                        userDetailResponse.Status = GenericHandler.GetResourceValue("Success", CultureInfo);
                        userDetailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        userDetailResponse.Message = GenericHandler.GetResourceValue("Success", CultureInfo);
                    }
                    else
                    {
                        userDetailResponse.Message = GenericHandler.GetResourceValue("DetailsNotFound", CultureInfo);
                        userDetailResponse.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                        userDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failure text uses the culture found so far, which is still empty if the
                // exception came before the lookup.
                userDetailResponse.Message = GenericHandler.GetResourceValue("DetailsNotFound", CultureInfo);
                userDetailResponse.Status = GenericHandler.GetResourceValue("Failed", CultureInfo);
                userDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return userDetailResponse;
        }
        /// <summary>
        /// Records a sale or tip against the user's active register. It writes a new CashRegister
        /// row, may link the matching payment detail to the register, then writes a
        /// CashRegisterRecords row. Each step calls SaveChanges separately, so if a later step
        /// fails, the earlier writes stay saved. Exceptions are logged and swallowed, and the
        /// method gives the caller no result. Nothing is written when the user has no active,
        /// undeleted register under the parent.
        /// </summary>
        public void AddTipInRegister(MobileApp_Entities _db, AddSaleInRegisterRequest request)
        {
            CashRegister cashRegister = new CashRegister();
            try
            {
                // The register must belong to this user under this parent and be active and
                // undeleted; the first match wins.
                AddRegister objRegister = _db.AddRegister.Where(x => x.UserId == request.UserId && x.ParentUserId == request.Parent_UserId && x.IsDeleted == false && x.IsActive == true).FirstOrDefault();
                if (objRegister != null)
                {
                    // The register's CT_UserId is written back into the request and used as
                    // RegisterId for every later step.
                    request.RegisterId = objRegister.CT_UserId;
                    //Mark last submitted flag false.
                    var CashRegister1 = _db.CashRegister.Where(x => x.ParentUserId == request.Parent_UserId && x.RegisterId == request.RegisterId && x.IsDeleted == false && x.IsLastSubmitted == true).OrderByDescending(x => x.CRId).FirstOrDefault();
                    // Only the newest flagged row (highest CRId) for this parent and register is
                    // cleared, and it is saved before the new row is added.
                    if (CashRegister1 != null)
                    {
                        CashRegister1.IsLastSubmitted = false;
                        _db.SaveChanges();
                    }

                    cashRegister.RegisterId = request.RegisterId;
                    cashRegister.RegisterName = objRegister.CT_UserName;
                    cashRegister.IsMerchantDevicePin = request.IsOwner.GetValueOrDefault();
                    cashRegister.IsAccessToCashDrawer = true;
                    cashRegister.IsAccessToCashOutIn = true;
                    cashRegister.IsDeleted = false;

                    cashRegister.IsSubUser = request.IsSubUser.GetValueOrDefault();
                    cashRegister.UserId = request.UserId.GetValueOrDefault();
                    cashRegister.ParentUserId = request.Parent_UserId;
                    cashRegister.CreatedBy = request.UserId.GetValueOrDefault();
                    cashRegister.CreatedDate = DateTime.UtcNow;
                    cashRegister.ModifiedDate = DateTime.UtcNow;
                    // The tender type is checked case-sensitively for "cash" or "mrdc"; any other
                    // tender leaves TotalCashCount unset here.
                    if (!string.IsNullOrEmpty(request.TenderType))
                    {
                        if (request.TenderType.Contains("cash") || request.TenderType.Contains("mrdc"))
                        {
                            cashRegister.TotalCashCount = request.PaidAmount;
                        }
                    }

                    // A positive tip replaces the amount set above. For example, tender "cash"
                    // with PaidAmount 20 and TipAmount 3 stores 3. A null TipAmount fails this
                    // comparison.
                    if (request.TipAmount > 0)
                    {
                        cashRegister.TotalCashCount = request.TipAmount;
                    }

                    // No denominations are counted for this entry, so every note and coin count is
                    // zero.
                    cashRegister.Count_dollar_100 = 0;
                    cashRegister.Count_dollar_50 = 0;
                    cashRegister.Count_dollar_20 = 0;
                    cashRegister.Count_dollar_10 = 0;
                    cashRegister.Count_dollar_5 = 0;
                    cashRegister.Count_dollar_2 = 0;
                    cashRegister.Count_dollar_1 = 0;
                    cashRegister.Count_coin_50c = 0;
                    cashRegister.Count_coin_25c = 0;
                    cashRegister.Count_coin_10c = 0;
                    cashRegister.Count_coin_5c = 0;
                    cashRegister.Count_coin_1c = 0;
                    cashRegister.CashDrawerPermissionUserId = request.Parent_UserId;
                    cashRegister.CashSaleUserId = request.UserId.GetValueOrDefault();
                    // The new row becomes the last-submitted entry, in place of the one cleared
                    // above.
                    cashRegister.IsLastSubmitted = true;
                    _db.CashRegister.Add(cashRegister);
                    // Saving assigns the identity CRId that the next check relies on.
                    _db.SaveChanges();

                    if (cashRegister.CRId > 0)
                    {
                        if (!String.IsNullOrEmpty(request.InvoiceNumber) && !string.IsNullOrEmpty(request.ReceiptNumber))
                        {
                            // The payment detail is matched on both invoice (order) number and
                            // receipt number. It is linked to the register with
                            // IsSubmittedToRegister set to false.
                            MobilePaymentDetail mPDetail = _db.MobilePaymentDetail.Where(x => x.OrderNumber == request.InvoiceNumber && x.ReceiptNumber == request.ReceiptNumber).FirstOrDefault();
                            if (mPDetail != null)
                            {
                                mPDetail.IsSubmittedToRegister = false;
                                mPDetail.RegisterId = request.RegisterId;
                                _db.SaveChanges();
                            }
                        }
                    }
                    CashRegisterRecords cashRegisterRecords = new CashRegisterRecords();
                    // "cash" goes to TotalCash and "mrdc" goes to TotalCheck; "cash" is tested
                    // first. An empty tender type leaves both totals at their defaults.
                    if (!string.IsNullOrEmpty(request.TenderType))
                    {
                        if (request.TenderType.Contains("cash"))
                        {
                            cashRegisterRecords.TotalCash = request.PaidAmount;
                            cashRegisterRecords.TotalCheck = 0;
                        }
                        else if (request.TenderType.Contains("mrdc"))
                        {
                            cashRegisterRecords.TotalCash = 0;
                            cashRegisterRecords.TotalCheck = request.PaidAmount;
                        }
                        else
                        {
                            cashRegisterRecords.TotalCash = 0;
                            cashRegisterRecords.TotalCheck = 0;
                        }

                    }
                    // The tip is recorded as card tip only when positive; otherwise TotalTipOnCard
                    // keeps its default.
                    if (request.TipAmount > 0)
                    {
                        cashRegisterRecords.TotalTipOnCard = request.TipAmount.Value;
                    }
                    cashRegisterRecords.NoOfChecks = 0;
                    cashRegisterRecords.OtherCashAmount = 0;
                    cashRegisterRecords.CashInAmount = 0;
                    cashRegisterRecords.CashOutAmount = 0;
                    cashRegisterRecords.IsCashOut = false;
                    // The record is tagged with the sale-added reason constant, and no
                    // denominations are marked as selected.
                    cashRegisterRecords.Reason = MobileAppStaticValue.CashAddBySale;
                    cashRegisterRecords.CT_UserId = objRegister.CT_UserId;
                    cashRegisterRecords.isSelected_dollar_100 = false;
                    cashRegisterRecords.isSelected_dollar_50 = false;
                    cashRegisterRecords.isSelected_dollar_20 = false;
                    cashRegisterRecords.isSelected_dollar_10 = false;
                    cashRegisterRecords.isSelected_dollar_5 = false;
                    cashRegisterRecords.isSelected_dollar_2 = false;
                    cashRegisterRecords.isSelected_dollar_1 = false;
                    cashRegisterRecords.isSelected_coin_50c = false;
                    cashRegisterRecords.isSelected_coin_25c = false;
                    cashRegisterRecords.isSelected_coin_10c = false;
                    cashRegisterRecords.isSelected_coin_5c = false;
                    cashRegisterRecords.isSelected_coin_1c = false;
                    cashRegisterRecords.isPastCount = false;
                    cashRegisterRecords.CreatedBy = request.UserId.GetValueOrDefault();
                    cashRegisterRecords.CreatedDate = DateTime.UtcNow;
                    cashRegisterRecords.ModifiedDate = DateTime.UtcNow;
                    cashRegisterRecords.isActive = true;
                    cashRegisterRecords.isDeleted = false;
                    cashRegisterRecords.isRegisterNew = true;
                    cashRegisterRecords.CashDrawerPermissionUserId = request.Parent_UserId;
                    cashRegisterRecords.CashSaleUserId = request.UserId;
                    cashRegisterRecords.ParentUserId = request.Parent_UserId;
                    _db.CashRegisterRecords.Add(cashRegisterRecords);
                    _db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller cannot tell a failed write from success.
                ErrorLogging.LogError(ex);
            }
        }
        /// <summary>
        /// Returns true when the employee can be linked to a register; EmpId 0 or below always
        /// gives false. For an owner, any active "assign house" register under the parent is
        /// enough, with the owner's own register as a fallback. For anyone else, a register
        /// assigned to them under the parent is tried first, then an active sub-user record with a
        /// RegisterId above 0.
        /// </summary>
        public bool chkUnassignedEmployeeToRegister(MobileApp_Entities db, int EmpId, bool IsOwner, int ParentUserId)
        {
            bool isValid = false;
            if (EmpId > 0)
            {
                if (IsOwner)
                {
                    // This owner check looks at the parent's registers only and ignores EmpId.
                    AddRegister objResult = db.AddRegister.Where(x => x.IsActive == true && x.IsDeleted == false && x.IsMerchantAssignHouse == true && x.ParentUserId == ParentUserId).FirstOrDefault();
                    if (objResult != null)
                    {
                        isValid = true;
                    }
                    else
                    {
                        objResult = db.AddRegister.Where(x => x.UserId == EmpId && x.IsActive == true && x.IsDeleted == false && x.ParentUserId == ParentUserId).FirstOrDefault();
                        if (objResult != null)
                        {
                            isValid = true;
                        }
                    }
                }
                else
                {
                    AddRegister objResult = db.AddRegister.Where(x => x.UserId == EmpId && x.IsActive == true && x.IsDeleted == false && x.ParentUserId == ParentUserId).FirstOrDefault();
                    if (objResult != null)
                    {
                        isValid = true;
                    }
                    else
                    {
                        // The sub-user fallback does not filter on ParentUserId; any active,
                        // undeleted row with a positive RegisterId for this id counts.
                        MobileUserDetails mObj = db.MobileUserDetails.Where(x => x.SubUserId == EmpId && x.IsActive == true && x.IsDeleted == false && x.RegisterId > 0).FirstOrDefault();
                        if (mObj != null)
                        {
                            isValid = true;
                        }
                    }
                }
            }
            return isValid;
        }
    }
}
