/*
 * Records a final cash count for an employee's register or for the house register, and ties that
 * day's card and cash transactions to it. AddFinalCashCountDetail resolves the caller through a
 * stored procedure and picks the register. It then writes a CashRegister denomination snapshot, a
 * FinalCashRegister row and a new CashRegisterRecords row, saving after each one so that generated
 * keys (CRId, ID) exist before later rows and payment details refer to them. Actual cash, check
 * and tip totals are summed from transaction totals while the matching MobilePaymentDetail rows
 * are marked as submitted, and those totals are then written back onto the saved final row. The
 * result is returned as a FinalCashCountResponse, carrying either success or a failure message in
 * the user's language, and is never thrown.
 */
using System;
using System.Data.Common;
using System.Data.Entity.SqlServer;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static MobileApp.Utility.MobileAppStaticValue;
using System.Data.Entity;
using static MobileApp.Utility.GenericHandler;
using System.Data;
using DigitalGiftCard;
using System.Xml.Serialization;
using MobileApp.Model.CashTrackingModel;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLUserDetails
    {
        /// <summary>
        /// Only a request with CashCountId 0 creates a count; any other value ends in the
        /// RecordNotFound failure. Which path runs depends on whether the register still has active
        /// CashRegisterRecords. With such records, cash-in and cash-out totals are taken from them
        /// and the records are closed. Without them, the request's check list is stored instead.
        /// Each exception, including one caused by an unknown user, is logged and turned into the
        /// same failure response.
        /// </summary>
        public FinalCashCountResponse AddFinalCashCountDetail(FinalCashCountRequest request)
        {
            // Returned on every path. Its Message and Status come from resource strings looked up
            // in Language, and StatusCode from the shared success or failure codes.
            FinalCashCountResponse obj = new FinalCashCountResponse();
            // Filled only after a final row has been saved, and sent back as ResponseData.
            FinalCashCountRequest finalCashCountResult = new FinalCashCountRequest();
            // The FinalCashRegister row to insert. Its ID stays 0 unless SaveChanges assigns one,
            // and that ID alone decides success at the end of the method.
            FinalCashRegister finalCashCount = new FinalCashRegister();
            CashRegister cashTrackingOfSales = new CashRegister();
            // Used by the catch block when the failure happens before the user's own language has
            // been read.
            var Language = "US";
            // UserId is the owning account: the parent for a sub-user, otherwise the user itself.
            // Actual_UserId is the parent for a sub-user and stays 0 otherwise; it is passed to
            // usp_GetTransactionTotal in the single-employee branch.
            var UserId = 0;
            var Actual_UserId = 0;
            // These three totals are accumulated from transaction totals while payment details are
            // marked submitted, and are then written onto the already saved final row.
            double ActualTotalCash = 0;
            double ActualTotalTip = 0;
            double ActualTotalCheck = 0;
            int NoOfChecks = 0;
            // CT_UserId of the chosen register, or 0 when none matches. A value of 0 also switches
            // the record query to the CashSaleUserId filter, and skips the cash-in and cash-out
            // sums.
            int RegisterId = 0;
            // Set only when a register exists and has open records. Otherwise both stay 0, in the
            // saved row and in the response alike.
            double TotalCashInAmount = 0;
            double TotalCashOutAmount = 0;
            try
            {
                // One context serves the whole call, so loaded entities stay tracked and each
                // SaveChanges writes every change made so far. A failure partway through leaves
                // earlier saves in the database.
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {

                    // FirstOrDefault yields null when the e-mail and parent id match no user. The
                    // null check covers only the language lookup, so the IsSubUser read below then
                    // throws and control ends in the catch block.
                    var UserData = entities.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUserName, request.ParentUserId).FirstOrDefault();
                    if (!object.Equals(UserData, null))
                    {
                        Language = objDLDetails.GetUserLanguage(Convert.ToInt32(UserData.UserId), Convert.ToBoolean(UserData.IsSubUser));
                    }
                    // Sub-users act under their parent's account, so every register and record
                    // query below filters on the parent id held in UserId.
                    if (UserData.IsSubUser == true)
                    {
                        UserId = Convert.ToInt32(UserData.Parent_UserId);
                    }
                    else
                    {
                        UserId = Convert.ToInt32(UserData.UserId);
                    }
                    if (UserData.IsSubUser == true)
                    {
                        Actual_UserId = Convert.ToInt32(UserData.Parent_UserId);
                    }
                    // A non-zero CashCountId skips all creation and falls through to the
                    // RecordNotFound response.
                    if (request.CashCountId == 0)
                    {
                        // First looks for an active, non-deleted register assigned to this
                        // employee under the owning account.
                        var registerData = entities.AddRegister.Where(x => x.UserId == request.CashSaleUserId && x.ParentUserId == UserId && x.IsDeleted == false
                                                                     && x.IsActive == true && x.AssignTo == MobileAppStaticValue.AssignToEmployee).FirstOrDefault();
                        if (registerData == null)
                        {
                            // CashSaleUserId 0 stands for the house count, so only then does the
                            // lookup fall back to the account's active house-assigned register. A
                            // named employee with no register keeps RegisterId 0.
                            if (request.CashSaleUserId == 0)
                            {
                                registerData = entities.AddRegister.Where(x => x.ParentUserId == UserId && x.IsDeleted == false
                                                                         && x.IsActive == true && x.AssignTo == MobileAppStaticValue.AssignToHouse).FirstOrDefault();
                            }
                        }
                        if (registerData != null)
                        {
                            // The register's CT_UserId, not its row key, is what records,
                            // snapshots and payment details store as the register id.
                            RegisterId = registerData.CT_UserId;
                        }
                        // Default set: active records for this employee id under the account. It
                        // is replaced below by the register's own records when a register was
                        // found, so the register filter takes precedence over the employee filter.
                        var ListCashRegisterRecords = entities.CashRegisterRecords.Where(x => x.isActive == true && x.isDeleted == false
                                                     && x.ParentUserId == UserId && x.CashSaleUserId == request.CashSaleUserId).ToList();
                        if (RegisterId > 0)
                        {
                            ListCashRegisterRecords = entities.CashRegisterRecords.Where(x => x.isActive == true && x.isDeleted == false
                                                     && x.ParentUserId == UserId && x.CT_UserId == RegisterId).ToList();
                        }
                        // Active records mean the register has had activity since the last final
                        // count, and this branch closes them. The else branch runs when there are
                        // none.
                        if (ListCashRegisterRecords != null && ListCashRegisterRecords.Count > 0)
                        {
                            // Only the newest snapshot for this employee carries IsLastSubmitted.
                            // It is cleared and saved here before the new snapshot is added with
                            // the flag set, so at most one stays flagged.
                            var cashTrackingOfSalesOld = entities.CashRegister.Where(x => x.CashSaleUserId == request.CashSaleUserId &&
                                                                      x.ParentUserId == UserId && x.IsDeleted == false && x.IsLastSubmitted == true).OrderByDescending(x => x.CRId).FirstOrDefault();
                            // For the house count the employee id is 0, so the last snapshot is
                            // found by register id instead.
                            if (request.CashSaleUserId == 0)
                            {
                                cashTrackingOfSalesOld = entities.CashRegister.Where(x => x.RegisterId == RegisterId &&
                                                                      x.ParentUserId == UserId && x.IsDeleted == false && x.IsLastSubmitted == true).OrderByDescending(x => x.CRId).FirstOrDefault();
                            }
                            if (cashTrackingOfSalesOld != null)
                            {
                                cashTrackingOfSalesOld.IsLastSubmitted = false;
                                // Saved on its own so the flag change is stored even if a later
                                // step fails.
                                entities.SaveChanges();
                            }
                            // The denomination snapshot is inserted before the final row; its CRId
                            // must be above 0 later for payment details to be collected.
                            cashTrackingOfSales.RegisterId = RegisterId;
                            cashTrackingOfSales.IsDeleted = false;
                            cashTrackingOfSales.IsSubUser = UserData.IsSubUser;
                            cashTrackingOfSales.UserId = Convert.ToInt32(UserData.UserId);
                            cashTrackingOfSales.ParentUserId = UserId;
                            cashTrackingOfSales.CreatedBy = UserData.UserId;
                            cashTrackingOfSales.CreatedDate = DateTime.UtcNow;
                            cashTrackingOfSales.ModifiedDate = DateTime.UtcNow;
                            cashTrackingOfSales.TotalCashCount = Convert.ToDouble(request.TotalAmount);
                            cashTrackingOfSales.Count_dollar_100 = request.Count_dollar_100;
                            cashTrackingOfSales.Count_dollar_50 = request.Count_dollar_50;
                            cashTrackingOfSales.Count_dollar_20 = request.Count_dollar_20;
                            cashTrackingOfSales.Count_dollar_10 = request.Count_dollar_10;
                            cashTrackingOfSales.Count_dollar_5 = request.Count_dollar_5;
                            cashTrackingOfSales.Count_dollar_2 = request.Count_dollar_2;
                            cashTrackingOfSales.Count_dollar_1 = request.Count_dollar_1;
                            cashTrackingOfSales.Count_coin_50c = request.Count_coin_50c;
                            cashTrackingOfSales.Count_coin_25c = request.Count_coin_25c;
                            cashTrackingOfSales.Count_coin_10c = request.Count_coin_10c;
                            cashTrackingOfSales.Count_coin_5c = request.Count_coin_5c;
                            cashTrackingOfSales.Count_coin_1c = request.Count_coin_1c;
                            cashTrackingOfSales.CashSaleUserId = request.CashSaleUserId;
                            cashTrackingOfSales.IsLastSubmitted = true;
                            entities.CashRegister.Add(cashTrackingOfSales);
                            // This save assigns CRId to the snapshot, which is the guard tested
                            // before the payment loops.
                            entities.SaveChanges();

                            // Cash movements are summed only when a register exists. The opening
                            // record written at the end of every count has Reason CashInReason and
                            // isRegisterNew true, so both filters keep it out of the sums.
                            // Example: records with CashInAmount 20 and 30 (IsCashOut false) and
                            // one with CashOutAmount 15 (IsCashOut true) give 50 in and 15 out.
                            if (RegisterId > 0)
                            {
                                TotalCashInAmount = ListCashRegisterRecords.Where(x => x.CT_UserId == RegisterId && x.IsCashOut == false && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false).Sum(x => x.CashInAmount) ?? 0;
                                TotalCashOutAmount = ListCashRegisterRecords.Where(x => x.CT_UserId == RegisterId && x.IsCashOut == true && x.Reason != MobileAppStaticValue.CashInReason && x.isRegisterNew == false).Sum(x => x.CashOutAmount) ?? 0;
                            }

                            // The actual totals are still 0 here. They are computed only once this
                            // row has an ID, and are written back at the end of the branch.
                            finalCashCount.ActualTotalCash = ActualTotalCash;
                            finalCashCount.ActualTotalCheck = ActualTotalCheck;
                            finalCashCount.ActualTotalTip = ActualTotalTip;
                            finalCashCount.CashSaleUserId = request.CashSaleUserId;
                            finalCashCount.IsDeleted = false;
                            finalCashCount.IsActive = true;
                            finalCashCount.UserId = Convert.ToInt32(UserData.UserId);
                            finalCashCount.ParentUserId = UserId;
                            finalCashCount.IsSubUser = Convert.ToBoolean(UserData.IsSubUser);
                            finalCashCount.CreatedDateTime = DateTime.UtcNow;
                            finalCashCount.RegisterId = RegisterId;
                            finalCashCount.TotalCheckAmount = Convert.ToDouble(request.TotalCheckAmount);
                            finalCashCount.TotalCashInAmount = (TotalCashInAmount == 0) ? 0 : TotalCashInAmount;
                            finalCashCount.TotalCashOutAmount = (TotalCashOutAmount == 0) ? 0 : TotalCashOutAmount;
                            finalCashCount.TotalCashSale = Convert.ToDouble(request.TotalCashSale);
                            finalCashCount.TotalTipOnCard = Convert.ToDouble(request.TotalTipOnCard);
                            finalCashCount.TotalCashAmount = Convert.ToDouble(request.TotalCashAmount);
                            finalCashCount.TotalAmount = Convert.ToDouble(request.TotalAmount);
                            finalCashCount.ExtraCashAmount = Convert.ToDouble(request.ExtraCashAmount);
                            finalCashCount.IsCountWithDenomination = request.IsCountWithDenomination;
                            finalCashCount.Count_dollar_100 = request.Count_dollar_100;
                            finalCashCount.Count_dollar_50 = request.Count_dollar_50;
                            finalCashCount.Count_dollar_20 = request.Count_dollar_20;
                            finalCashCount.Count_dollar_10 = request.Count_dollar_10;
                            finalCashCount.Count_dollar_5 = request.Count_dollar_5;
                            finalCashCount.Count_dollar_2 = request.Count_dollar_2;
                            finalCashCount.Count_dollar_1 = request.Count_dollar_1;
                            finalCashCount.Count_coin_50c = request.Count_coin_50c;
                            finalCashCount.Count_coin_25c = request.Count_coin_25c;
                            finalCashCount.Count_coin_10c = request.Count_coin_10c;
                            finalCashCount.Count_coin_5c = request.Count_coin_5c;
                            finalCashCount.Count_coin_1c = request.Count_coin_1c;
                            // Saving here assigns ID, which the payment details and register
                            // records below point to.
                            entities.FinalCashRegister.Add(finalCashCount);
                            entities.SaveChanges();
                            // ID above 0 means the insert produced a key; only then are payments
                            // and records linked.
                            if (finalCashCount.ID > 0)
                            {
                                // Payment details are gathered only when the snapshot insert
                                // succeeded.
                                if (cashTrackingOfSales.CRId > 0)
                                {
                                    // House count: collects from each employee that the procedure
                                    // reports as house-register, unassigned, allowed on the house
                                    // register and holding cash above 0.
                                    if (request.CashSaleUserId == 0)
                                    {
                                        var employeeData = entities.usp_GetEmployeeCashDetails(UserId, false, UserId).
                                                           Where(x => x.IsHouseRegister == 1 && x.IsAssigned == 0 &&
                                                           x.IsAllowHouse == 1 && x.TotalCash > 0).Select(x => new { x.UserId, x.IsSubUser, x.ParentUserId }).ToList();
                                        if (employeeData != null && employeeData.Count > 0)
                                        {
                                            foreach (var v in employeeData)
                                            {
                                                // For each employee, transaction totals are fetched
                                                // with the last flag true. Each total is matched to
                                                // its payment detail by order number and receipt
                                                // number.
                                                var orderList = entities.usp_GetTransactionTotal(v.UserId, Convert.ToBoolean(v.IsSubUser), v.ParentUserId, true).ToList();
                                                if (orderList != null && orderList.Count > 0)
                                                {
                                                    foreach (var objInvoiceData in orderList)
                                                    {
                                                        MobilePaymentDetail paymentDetail = entities.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();

                                                        // Totals without a matching payment detail are
                                                        // neither summed nor marked. Example: totals with
                                                        // cash 40 and 60, tips 5 and 0, and checks 0 and 25
                                                        // give ActualTotalCash 100, ActualTotalTip 5 and
                                                        // ActualTotalCheck 25.
                                                        if (paymentDetail != null)
                                                        {
                                                            ActualTotalTip += Convert.ToDouble(objInvoiceData.TotalTip);
                                                            ActualTotalCash += Convert.ToDouble(objInvoiceData.TotalCash);
                                                            ActualTotalCheck += Convert.ToDouble(objInvoiceData.TotalCheck);
                                                            NoOfChecks += Convert.ToInt32(objInvoiceData.NoOfChecks);
                                                            // Setting the submitted flag, the register id and
                                                            // the final count ID on the payment links it to this
                                                            // count.
                                                            paymentDetail.IsSubmittedToRegister = true;
                                                            paymentDetail.RegisterId = RegisterId;
                                                            paymentDetail.FinalCashSubmittedId = finalCashCount.ID;
                                                            // Each payment is saved as soon as it is marked, one
                                                            // round trip per match.
                                                            entities.SaveChanges();
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Single-employee count: totals for the named employee as
                                        // a sub-user under Actual_UserId. Actual_UserId is the
                                        // parent only when the caller is a sub-user, and 0
                                        // otherwise.
                                        var data = entities.usp_GetTransactionTotal(request.CashSaleUserId, true, Actual_UserId, true).ToList();
                                        if (data != null && data.Count > 0)
                                        {
                                            foreach (var objInvoiceData in data)
                                            {
                                                MobilePaymentDetail paymentDetail = entities.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();

                                                if (paymentDetail != null)
                                                {
                                                    ActualTotalTip += Convert.ToDouble(objInvoiceData.TotalTip);
                                                    ActualTotalCash += Convert.ToDouble(objInvoiceData.TotalCash);
                                                    ActualTotalCheck += Convert.ToDouble(objInvoiceData.TotalCheck);
                                                    NoOfChecks += Convert.ToInt32(objInvoiceData.NoOfChecks);
                                                    paymentDetail.IsSubmittedToRegister = true;
                                                    paymentDetail.RegisterId = RegisterId;
                                                    paymentDetail.FinalCashSubmittedId = finalCashCount.ID;
                                                    entities.SaveChanges();
                                                }
                                            }
                                        }

                                    }
                                }
                                // Each open record is stamped with the final count ID and
                                // deactivated. The next count's active-record query therefore does
                                // not pick up these records again.
                                if (ListCashRegisterRecords != null && ListCashRegisterRecords.Count > 0)
                                {
                                    foreach (var item in ListCashRegisterRecords)
                                    {
                                        item.FinalCashRegisterId = finalCashCount.ID;
                                        item.isActive = false;
                                        entities.SaveChanges();
                                    }
                                }
                                // Opening record for the next cycle. It has zero amounts, is
                                // active, and has isRegisterNew true and Reason CashInReason,
                                // which keeps it out of the next count's cash-in and cash-out
                                // sums. Each denomination flag is true where this request's count
                                // for that bill or coin was above 0.
                                CashRegisterRecords newRecord = new CashRegisterRecords();
                                newRecord.TotalCash = 0;
                                newRecord.TotalCheck = 0;
                                newRecord.TotalTipOnCard = 0;
                                newRecord.OtherCashAmount = 0;
                                newRecord.CashInAmount = 0;
                                newRecord.CashOutAmount = 0;
                                newRecord.Reason = MobileAppStaticValue.CashInReason;
                                newRecord.CT_UserId = RegisterId;
                                newRecord.isSelected_dollar_100 = request.Count_dollar_100 > 0 ? true : false;
                                newRecord.isSelected_dollar_50 = request.Count_dollar_50 > 0 ? true : false;
                                newRecord.isSelected_dollar_20 = request.Count_dollar_20 > 0 ? true : false;
                                newRecord.isSelected_dollar_10 = request.Count_dollar_10 > 0 ? true : false;
                                newRecord.isSelected_dollar_5 = request.Count_dollar_5 > 0 ? true : false;
                                newRecord.isSelected_dollar_2 = request.Count_dollar_2 > 0 ? true : false;
                                newRecord.isSelected_dollar_1 = request.Count_dollar_1 > 0 ? true : false;
                                newRecord.isSelected_coin_50c = request.Count_coin_50c > 0 ? true : false;
                                newRecord.isSelected_coin_25c = request.Count_coin_25c > 0 ? true : false;
                                newRecord.isSelected_coin_10c = request.Count_coin_10c > 0 ? true : false;
                                newRecord.isSelected_coin_5c = request.Count_coin_5c > 0 ? true : false;
                                newRecord.isSelected_coin_1c = request.Count_coin_1c > 0 ? true : false;
                                newRecord.isPastCount = false;
                                newRecord.CreatedBy = UserData.UserId;
                                newRecord.CreatedDate = DateTime.UtcNow;
                                newRecord.ModifiedDate = DateTime.UtcNow;
                                newRecord.isActive = true;
                                newRecord.isDeleted = false;
                                newRecord.isRegisterNew = true;
                                newRecord.CashSaleUserId = request.CashSaleUserId;
                                newRecord.FinalCashRegisterId = finalCashCount.ID;
                                newRecord.ParentUserId = UserId;
                                entities.CashRegisterRecords.Add(newRecord);
                                // After this save the register again has one active record, so its
                                // next count takes the branch above.
                                entities.SaveChanges();
                                // Reloads the saved final row and writes the summed actual totals
                                // onto it. This comes last because the payment loop needed the
                                // row's ID first. Within the same context the query returns the
                                // tracked finalCashCount instance, so the response built below
                                // sees these values.
                                var finalcashdata = entities.FinalCashRegister.Where(x => x.ID == finalCashCount.ID).FirstOrDefault();
                                if (finalcashdata != null)
                                {
                                    finalcashdata.ActualTotalCash = ActualTotalCash;
                                    finalcashdata.ActualTotalCheck = ActualTotalCheck;
                                    finalcashdata.ActualTotalTip = ActualTotalTip;
                                    entities.SaveChanges();
                                }
                            }
                        }
                        else
                        {
                            //if it is not, then check last submitted flag is true for update
                            var cashTrackingOfSalesOld = entities.CashRegister.Where(x => x.CashSaleUserId == request.CashSaleUserId &&
                                                                      x.ParentUserId == UserId && x.IsDeleted == false && x.IsLastSubmitted == true).OrderByDescending(x => x.CRId).FirstOrDefault();
                            // Unlike the other branch, this lookup always filters by
                            // CashSaleUserId, including 0 for the house count, and never by
                            // register id.
                            if (cashTrackingOfSalesOld != null)
                            {
                                cashTrackingOfSalesOld.IsLastSubmitted = false;
                                entities.SaveChanges();
                            }
                            // Same snapshot as in the other branch. RegisterId may still be above
                            // 0 here when the register exists but has no active records.
                            cashTrackingOfSales.RegisterId = RegisterId;
                            cashTrackingOfSales.IsDeleted = false;
                            cashTrackingOfSales.IsSubUser = UserData.IsSubUser;
                            cashTrackingOfSales.UserId = Convert.ToInt32(UserData.UserId);
                            cashTrackingOfSales.ParentUserId = UserId;
                            cashTrackingOfSales.CreatedBy = UserData.UserId;
                            cashTrackingOfSales.CreatedDate = DateTime.UtcNow;
                            cashTrackingOfSales.ModifiedDate = DateTime.UtcNow;
                            cashTrackingOfSales.TotalCashCount = Convert.ToDouble(request.TotalAmount);
                            cashTrackingOfSales.Count_dollar_100 = request.Count_dollar_100;
                            cashTrackingOfSales.Count_dollar_50 = request.Count_dollar_50;
                            cashTrackingOfSales.Count_dollar_20 = request.Count_dollar_20;
                            cashTrackingOfSales.Count_dollar_10 = request.Count_dollar_10;
                            cashTrackingOfSales.Count_dollar_5 = request.Count_dollar_5;
                            cashTrackingOfSales.Count_dollar_2 = request.Count_dollar_2;
                            cashTrackingOfSales.Count_dollar_1 = request.Count_dollar_1;
                            cashTrackingOfSales.Count_coin_50c = request.Count_coin_50c;
                            cashTrackingOfSales.Count_coin_25c = request.Count_coin_25c;
                            cashTrackingOfSales.Count_coin_10c = request.Count_coin_10c;
                            cashTrackingOfSales.Count_coin_5c = request.Count_coin_5c;
                            cashTrackingOfSales.Count_coin_1c = request.Count_coin_1c;
                            cashTrackingOfSales.CashSaleUserId = request.CashSaleUserId;
                            cashTrackingOfSales.IsLastSubmitted = true;
                            entities.CashRegister.Add(cashTrackingOfSales);
                            entities.SaveChanges();

                            // Cash-in and cash-out totals are never summed on this path, so they
                            // are saved as 0.
                            finalCashCount.ActualTotalCash = ActualTotalCash;
                            finalCashCount.ActualTotalCheck = ActualTotalCheck;
                            finalCashCount.ActualTotalTip = ActualTotalTip;
                            finalCashCount.CashSaleUserId = request.CashSaleUserId;
                            finalCashCount.IsDeleted = false;
                            finalCashCount.IsActive = true;
                            finalCashCount.UserId = Convert.ToInt32(UserData.UserId);
                            finalCashCount.ParentUserId = UserId;
                            finalCashCount.IsSubUser = Convert.ToBoolean(UserData.IsSubUser);
                            finalCashCount.CreatedDateTime = DateTime.UtcNow;
                            finalCashCount.RegisterId = RegisterId;
                            finalCashCount.TotalCheckAmount = Convert.ToDouble(request.TotalCheckAmount);
                            finalCashCount.TotalCashInAmount = (TotalCashInAmount == 0) ? 0 : TotalCashInAmount;
                            finalCashCount.TotalCashOutAmount = (TotalCashOutAmount == 0) ? 0 : TotalCashOutAmount;
                            finalCashCount.TotalCashSale = Convert.ToDouble(request.TotalCashSale);
                            finalCashCount.TotalTipOnCard = Convert.ToDouble(request.TotalTipOnCard);
                            finalCashCount.TotalCashAmount = Convert.ToDouble(request.TotalCashAmount);
                            finalCashCount.TotalAmount = Convert.ToDouble(request.TotalAmount);
                            finalCashCount.ExtraCashAmount = Convert.ToDouble(request.ExtraCashAmount);
                            finalCashCount.IsCountWithDenomination = request.IsCountWithDenomination;
                            finalCashCount.Count_dollar_100 = request.Count_dollar_100;
                            finalCashCount.Count_dollar_50 = request.Count_dollar_50;
                            finalCashCount.Count_dollar_20 = request.Count_dollar_20;
                            finalCashCount.Count_dollar_10 = request.Count_dollar_10;
                            finalCashCount.Count_dollar_5 = request.Count_dollar_5;
                            finalCashCount.Count_dollar_2 = request.Count_dollar_2;
                            finalCashCount.Count_dollar_1 = request.Count_dollar_1;
                            finalCashCount.Count_coin_50c = request.Count_coin_50c;
                            finalCashCount.Count_coin_25c = request.Count_coin_25c;
                            finalCashCount.Count_coin_10c = request.Count_coin_10c;
                            finalCashCount.Count_coin_5c = request.Count_coin_5c;
                            finalCashCount.Count_coin_1c = request.Count_coin_1c;
                            entities.FinalCashRegister.Add(finalCashCount);
                            entities.SaveChanges();
                            // Only this path stores the request's checks, each as a CheckDetail
                            // linked to the final count ID and saved one at a time. A null or
                            // empty list adds none.
                            if (request.Checks != null && request.Checks.Count > 0)
                            {
                                foreach (var item in request.Checks)
                                {
                                    CheckDetail chk = new CheckDetail();
                                    chk.CheckNumber = item.CheckNumber;
                                    chk.CheckAmount = Convert.ToDouble(item.CheckAmount);
                                    chk.CashCountId = finalCashCount.ID;
                                    entities.CheckDetail.Add(chk);
                                    entities.SaveChanges();
                                }
                            }
                            // Skipped only if the insert produced no key; the record, the payment
                            // marking and the totals update all depend on the ID.
                            if (finalCashCount.ID > 0)
                            {
                                // This record is stored inactive with isRegisterNew false. The
                                // next count's active-record query does not find it, so the
                                // register returns to this branch unless other active records are
                                // added in between.
                                var newRecord = new CashRegisterRecords();
                                newRecord.TotalCash = 0;
                                newRecord.TotalCheck = 0;
                                newRecord.TotalTipOnCard = 0;
                                newRecord.OtherCashAmount = 0;
                                newRecord.CashInAmount = 0;
                                newRecord.CashOutAmount = 0;
                                newRecord.Reason = MobileAppStaticValue.CashInReason;
                                newRecord.CT_UserId = RegisterId;
                                newRecord.isSelected_dollar_100 = request.Count_dollar_100 > 0 ? true : false;
                                newRecord.isSelected_dollar_50 = request.Count_dollar_50 > 0 ? true : false;
                                newRecord.isSelected_dollar_20 = request.Count_dollar_20 > 0 ? true : false;
                                newRecord.isSelected_dollar_10 = request.Count_dollar_10 > 0 ? true : false;
                                newRecord.isSelected_dollar_5 = request.Count_dollar_5 > 0 ? true : false;
                                newRecord.isSelected_dollar_2 = request.Count_dollar_2 > 0 ? true : false;
                                newRecord.isSelected_dollar_1 = request.Count_dollar_1 > 0 ? true : false;
                                newRecord.isSelected_coin_50c = request.Count_coin_50c > 0 ? true : false;
                                newRecord.isSelected_coin_25c = request.Count_coin_25c > 0 ? true : false;
                                newRecord.isSelected_coin_10c = request.Count_coin_10c > 0 ? true : false;
                                newRecord.isSelected_coin_5c = request.Count_coin_5c > 0 ? true : false;
                                newRecord.isSelected_coin_1c = request.Count_coin_1c > 0 ? true : false;
                                newRecord.isPastCount = false;
                                newRecord.CreatedBy = UserData.UserId;
                                newRecord.CreatedDate = DateTime.UtcNow;
                                newRecord.ModifiedDate = DateTime.UtcNow;
                                newRecord.isActive = false;
                                newRecord.isDeleted = false;
                                newRecord.isRegisterNew = false;
                                newRecord.CashSaleUserId = request.CashSaleUserId;
                                newRecord.FinalCashRegisterId = finalCashCount.ID;
                                newRecord.ParentUserId = UserId;
                                entities.CashRegisterRecords.Add(newRecord);
                                entities.SaveChanges();
                                // Same collection of payment totals as in the other branch, here
                                // run after the record insert rather than before it.
                                if (cashTrackingOfSales.CRId > 0)
                                {
                                    if (request.CashSaleUserId == 0)
                                    {
                                        // House count: the employees whose transactions feed the
                                        // shared house register, filtered as in the other branch.
                                        var employeeData = entities.usp_GetEmployeeCashDetails(UserId, false, UserId).
                                                           Where(x => x.IsHouseRegister == 1 && x.IsAssigned == 0 &&
                                                           x.IsAllowHouse == 1 && x.TotalCash > 0).Select(x => new { x.UserId, x.IsSubUser, x.ParentUserId }).ToList();
                                        if (employeeData != null && employeeData.Count > 0)
                                        {
                                            foreach (var v in employeeData)
                                            {
                                                // Each employee's totals are looked up with that
                                                // employee's own sub-user flag and parent id.
                                                var orderList = entities.usp_GetTransactionTotal(v.UserId, Convert.ToBoolean(v.IsSubUser), v.ParentUserId, true).ToList();
                                                if (orderList != null && orderList.Count > 0)
                                                {
                                                    foreach (var objInvoiceData in orderList)
                                                    {
                                                        MobilePaymentDetail paymentDetail = entities.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();

                                                        // Totals with no matching payment detail are
                                                        // skipped, so they add nothing to the actual totals.
                                                        if (paymentDetail != null)
                                                        {
                                                            ActualTotalTip += Convert.ToDouble(objInvoiceData.TotalTip);
                                                            ActualTotalCash += Convert.ToDouble(objInvoiceData.TotalCash);
                                                            ActualTotalCheck += Convert.ToDouble(objInvoiceData.TotalCheck);
                                                            NoOfChecks += Convert.ToInt32(objInvoiceData.NoOfChecks);
                                                            paymentDetail.IsSubmittedToRegister = true;
                                                            paymentDetail.RegisterId = RegisterId;
                                                            paymentDetail.FinalCashSubmittedId = finalCashCount.ID;
                                                            // Saved per payment, so payments already marked stay
                                                            // marked if a later one fails.
                                                            entities.SaveChanges();
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Totals for the named employee, passed as a sub-user
                                        // under Actual_UserId.
                                        var data = entities.usp_GetTransactionTotal(request.CashSaleUserId, true, Actual_UserId, true).ToList();
                                        if (data != null && data.Count > 0)
                                        {
                                            foreach (var objInvoiceData in data)
                                            {
                                                MobilePaymentDetail paymentDetail = entities.MobilePaymentDetail.Where(x => x.OrderNumber == objInvoiceData.OrderNumber && x.ReceiptNumber == objInvoiceData.ReceiptNumber).FirstOrDefault();

                                                // Example: two matched totals with checks 10 and 15
                                                // and NoOfChecks 1 and 1 give ActualTotalCheck 25
                                                // and NoOfChecks 2.
                                                if (paymentDetail != null)
                                                {
                                                    ActualTotalTip += Convert.ToDouble(objInvoiceData.TotalTip);
                                                    ActualTotalCash += Convert.ToDouble(objInvoiceData.TotalCash);
                                                    ActualTotalCheck += Convert.ToDouble(objInvoiceData.TotalCheck);
                                                    NoOfChecks += Convert.ToInt32(objInvoiceData.NoOfChecks);
                                                    paymentDetail.IsSubmittedToRegister = true;
                                                    paymentDetail.RegisterId = RegisterId;
                                                    paymentDetail.FinalCashSubmittedId = finalCashCount.ID;
                                                    entities.SaveChanges();
                                                }
                                            }
                                        }

                                    }
                                }
                                // Writes the summed actual totals onto the final row already saved
                                // with zeros.
                                var finalcashdata = entities.FinalCashRegister.Where(x => x.ID == finalCashCount.ID).FirstOrDefault();
                                if (finalcashdata != null)
                                {
                                    finalcashdata.ActualTotalCash = ActualTotalCash;
                                    finalcashdata.ActualTotalCheck = ActualTotalCheck;
                                    finalcashdata.ActualTotalTip = ActualTotalTip;
                                    entities.SaveChanges();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached for a non-zero CashCountId. No final row is saved there, so the
                        // check below sets the same failure values again.
                        obj.Message = GetResourceValue("RecordNotFound", Language);
                        obj.Status = GetResourceValue("Failed", Language);
                        obj.StatusCode = statusCodeFailed;
                    }
                    // Success depends only on the final row having received an ID, whichever
                    // branch ran.
                    if (finalCashCount.ID > 0)
                    {
                        // The actual totals are read from finalCashCount, the same tracked object
                        // updated after the payment loop, so they carry the summed values.
                        finalCashCountResult.ActualTotalCash = Convert.ToString(finalCashCount.ActualTotalCash);
                        finalCashCountResult.ActualTotalCheck = Convert.ToString(finalCashCount.ActualTotalCheck);
                        finalCashCountResult.ActualTotalTip = Convert.ToString(finalCashCount.ActualTotalTip);
                        finalCashCountResult.CashSaleUserId = Convert.ToInt32(finalCashCount.CashSaleUserId);
                        // UserId and IsSubUser report the caller as resolved, while ParentUserId
                        // reports the owning account stored on the row.
                        finalCashCountResult.UserId = Convert.ToInt32(UserData.UserId);
                        finalCashCountResult.IsSubUser = Convert.ToBoolean(UserData.IsSubUser);
                        finalCashCountResult.CreatedDateTime = Convert.ToString(finalCashCount.CreatedDateTime);
                        finalCashCountResult.ParentUserId = finalCashCount.ParentUserId;
                        finalCashCountResult.CreatedDateTime = Convert.ToString(finalCashCount.CreatedDateTime);
                        finalCashCountResult.RegisterId = Convert.ToInt32(finalCashCount.RegisterId);
                        finalCashCountResult.TotalCashSale = Convert.ToString(finalCashCount.TotalCashSale);
                        finalCashCountResult.TotalTipOnCard = Convert.ToString(finalCashCount.TotalTipOnCard);
                        finalCashCountResult.TotalAmount = Convert.ToString(finalCashCount.TotalAmount);
                        // The check, cash and extra amounts echo the raw request values rather
                        // than the converted doubles. Cash-in and cash-out echo the local sums,
                        // which are 0 where they were not computed.
                        finalCashCountResult.TotalCheckAmount = Convert.ToString(request.TotalCheckAmount);
                        finalCashCountResult.TotalCashInAmount = Convert.ToString(TotalCashInAmount);
                        finalCashCountResult.TotalCashOutAmount = Convert.ToString(TotalCashOutAmount);
                        finalCashCountResult.TotalCashAmount = Convert.ToString(request.TotalCashAmount);
                        finalCashCountResult.ExtraCashAmount = Convert.ToString(request.ExtraCashAmount);
                        // CashCountId returns the new final row's ID, the value every linked
                        // record and payment now holds.
                        finalCashCountResult.CashCountId = finalCashCount.ID;
                        finalCashCountResult.IsCountWithDenomination = finalCashCount.IsCountWithDenomination;
                        // Denomination counts are read back from the saved row through
                        // Convert.ToInt32.
                        finalCashCountResult.Count_dollar_100 = Convert.ToInt32(finalCashCount.Count_dollar_100);
                        finalCashCountResult.Count_dollar_50 = Convert.ToInt32(finalCashCount.Count_dollar_50);
                        finalCashCountResult.Count_dollar_20 = Convert.ToInt32(finalCashCount.Count_dollar_20);
                        finalCashCountResult.Count_dollar_10 = Convert.ToInt32(finalCashCount.Count_dollar_10);
                        finalCashCountResult.Count_dollar_5 = Convert.ToInt32(finalCashCount.Count_dollar_5);
                        finalCashCountResult.Count_dollar_2 = Convert.ToInt32(finalCashCount.Count_dollar_2);
                        finalCashCountResult.Count_dollar_1 = Convert.ToInt32(finalCashCount.Count_dollar_1);
                        finalCashCountResult.Count_coin_50c = Convert.ToInt32(finalCashCount.Count_coin_50c);
                        finalCashCountResult.Count_coin_25c = Convert.ToInt32(finalCashCount.Count_coin_25c);
                        finalCashCountResult.Count_coin_10c = Convert.ToInt32(finalCashCount.Count_coin_10c);
                        finalCashCountResult.Count_coin_5c = Convert.ToInt32(finalCashCount.Count_coin_5c);
                        finalCashCountResult.Count_coin_1c = Convert.ToInt32(finalCashCount.Count_coin_1c);
                        finalCashCountResult.IsActive = finalCashCount.IsActive;
                        finalCashCountResult.IsDeleted = finalCashCount.IsDeleted;
                        // ResponseData is attached only on success; failure responses carry no
                        // data.
                        obj.ResponseData = finalCashCountResult;
                        obj.Status = GetResourceValue("Success", Language);
                        obj.StatusCode = statusCodeSuccess;
                        obj.Message = GetResourceValue("RecordSaved", Language);
                    }
                    else
                    {
                        // Also reached after the RecordNotFound branch above, with identical
                        // values.
                        obj.Message = GetResourceValue("RecordNotFound", Language);
                        obj.Status = GetResourceValue("Failed", Language);
                        obj.StatusCode = statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including an unknown user, a conversion error or a failed save,
                // is logged and reported as RecordNotFound. Rows saved before the failure stay
                // saved.
                ErrorLogging.LogError(ex);
                obj.Message = GetResourceValue("RecordNotFound", Language);
                obj.Status = GetResourceValue("Failed", Language);
                obj.StatusCode = statusCodeFailed;
            }
            // One response object is returned on every path, whether the count was created or not.
            return obj;
        }
    }
}
