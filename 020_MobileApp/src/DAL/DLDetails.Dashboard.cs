/*
 * Adds merchant dashboard work to DLDetails: saving an invoice and paying it, a paged sales
 * history, a sales graph and sales totals for a period, and recurring-payment schedules. Each data
 * method finds the merchant through usp_MultipleMobileMerchantIdByEmailId by user name and
 * ParentUserId. It then reads that merchant's language, so the Status and Message texts it returns
 * come from GenericHandler in that language. Queries run inside a try, and any exception is logged
 * and returned as a failed response rather than thrown. The graph and the totals share
 * DashboardPeriodStart, and both subscription methods build their rows through
 * ToDashboardSubscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MobileApp.Model;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Generates an invoice and takes its payment: the order (items, discounts, taxes) is saved
        /// first as SaveOrder saves it, then the payment in the request is taken on that invoice as
        /// UpdateInvoiceDetails takes it. A failed save is returned as it is, with no payment made.
        /// </summary>
        public CashReceiptResponse SaveInvoiceDetails(InvoiceDetailsRequest invoiceDetailRequest)
        {
            // The saved invoice number comes back in ResponseData.InvoiceNumber, and the payment
            // step needs that number.
            CashReceiptResponse saveResponse = new DLInvoiceDetail().SaveOrder(invoiceDetailRequest);
            // A null result, a non-success code or a missing ResponseData ends the call here, and
            // the save result is passed back unchanged, even when it is null.
            if (saveResponse == null || saveResponse.StatusCode != MobileAppStaticValue.statusCodeSuccess || saveResponse.ResponseData == null)
            {
                return saveResponse;
            }
            // The number is copied onto the request so the payment is taken on the invoice just
            // saved rather than on whatever number the request arrived with.
            invoiceDetailRequest.InvoiceNumber = saveResponse.ResponseData.InvoiceNumber;
            return UpdateInvoiceDetails(invoiceDetailRequest);
        }

        /// <summary>
        /// Lists the merchant's completed sales (not drafts, not deleted), newest first, in pages
        /// of RowCount (20 by default); PacketCount is the zero-based page. IssueDate, when given,
        /// keeps the sales issued on or after it. The paging works as in GetSaveOrderList.
        /// </summary>
        public CashSaleListResponse GetSaleHistoryList(CashSaleRequest cashSaleRequest)
        {
            CashSaleListResponse saleListResponse = new CashSaleListResponse();
            bool isDataLeft = false;
            // Paging defaults: a RowCount of zero or less means 20 rows. A PacketCount of zero or
            // less means the first page. For example, RowCount 0 with PacketCount 2 gives rows 20
            // and skip 40, which is rows 41 to 60.
            int rows = 20;
            int skip = 0;
            // Culture stays empty until the merchant is found, so an unknown user gets its failure
            // texts in the default resource language.
            string culture = string.Empty;
            if (cashSaleRequest.RowCount > 0)
                rows = cashSaleRequest.RowCount;
            if (cashSaleRequest.PacketCount > 0)
                skip = rows * cashSaleRequest.PacketCount;
            try
            {
                using (MobileApp_Entities databaseEntities = new MobileApp_Entities())
                {
                    var userDetails = databaseEntities.usp_MultipleMobileMerchantIdByEmailId(cashSaleRequest.LoggedInUserName, cashSaleRequest.ParentUserId).FirstOrDefault();
                    if (userDetails == null)
                    {
                        saleListResponse.Message = GenericHandler.GetResourceValue("invalidUser", culture);
                        saleListResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                        saleListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return saleListResponse;
                    }
                    culture = GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));
                    // With no IssueDate, DateTime.MinValue keeps every sale. A value that is not a
                    // date makes Convert.ToDateTime throw, and the catch then reports
                    // RecordNotFound.
                    DateTime issueDate = string.IsNullOrEmpty(cashSaleRequest.IssueDate) ? DateTime.MinValue : Convert.ToDateTime(cashSaleRequest.IssueDate);
                    // Tender types that contain MobileAppStaticValue.Open are left out along with
                    // drafts and deleted invoices. rows + 1 rows are fetched so the extra row can
                    // signal a further page.
                    var sales = databaseEntities.InvoiceDetails.Where(x => x.UserId == userDetails.UserId && x.IsDeleted == false && x.IsDraft == false
                                                                          && !x.TenderType.Contains(MobileAppStaticValue.Open) && x.IssueDate >= issueDate)
                                                               .OrderByDescending(x => x.IssueDate).Skip(skip).Take(rows + 1).ToList();
                    // One row past the page shows whether another page exists; it is not returned.
                    isDataLeft = sales.Count > rows;
                    // Only the first rows entries are returned. The issue date and time are split
                    // into short strings in the current thread culture, and the invoice Id is
                    // returned as OpenOrderID.
                    saleListResponse.ResponseData = sales.Take(rows).Select(x => new CashSaleResponse
                    {
                        Amount = x.TotalAmount,
                        IssueDate = Convert.ToDateTime(x.IssueDate).ToShortDateString(),
                        IssueTime = Convert.ToDateTime(x.IssueDate).ToShortTimeString(),
                        InvoiceNumber = x.InvoiceNumber,
                        TenderType = x.TenderType,
                        TotalAmountPaid = x.TotalAmountPaid,
                        IsSplitPayment = x.IsSplitPayment,
                        IsRefundable = x.IsRefundable,
                        IsDraft = x.IsDraft,
                        OpenOrderID = Convert.ToString(x.Id)
                    }).ToList();
                    // A page with no rows counts as a failure with RecordNotFound, including a
                    // page asked for past the end of the list.
                    if (saleListResponse.ResponseData.Count > 0)
                    {
                        saleListResponse.RowCount = saleListResponse.ResponseData.Count;
                        // Because skip is a multiple of rows, skip / rows is the current page, so
                        // this returns the next page's index. For example, skip 40 and rows 20
                        // give 3. It is 0 when no rows are left.
                        saleListResponse.PacketCount = isDataLeft ? (skip / rows) + 1 : 0;
                        saleListResponse.IsDataLeft = isDataLeft;
                        saleListResponse.Status = GenericHandler.GetResourceValue("Success", culture);
                        saleListResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        saleListResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", culture);
                        saleListResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                        saleListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                saleListResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", culture);
                saleListResponse.Status = GenericHandler.GetResourceValue("Failed", culture);
                saleListResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return saleListResponse;
        }

        /// <summary>
        /// Sales-history graph: the successful, non-refund payments of the merchant's invoices in
        /// the period that dataFilterValue names, summed by tender for each day (by month for the
        /// year view).
        /// </summary>
        public SaleTransactionDashboardChartResponse GetSalesHistoryDashboardData(string UserName, int dataFilterValue, string loggedInUserName, int ParentUserId)
        {
            SaleTransactionDashboardChartResponse response = new SaleTransactionDashboardChartResponse();
            string culture = string.Empty;
            try
            {
                using (MobileApp_Entities mobile = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result merchant = mobile.usp_MultipleMobileMerchantIdByEmailId(UserName, ParentUserId).FirstOrDefault();
                    if (merchant == null)
                    {
                        SetDashboardFailure(response, "invalidUser", culture);
                        return response;
                    }
                    culture = GetUserLanguage(Convert.ToInt32(merchant.UserId), Convert.ToBoolean(merchant.IsSubUser));
                    // Start of the period taken from dataFilterValue and the local clock. Payments
                    // made before it are left out.
                    DateTime fromDate = DashboardPeriodStart(dataFilterValue, DateTime.Now);
                    bool byMonth = dataFilterValue == (int)DashboardPeriod.Year;
                    // Payments are matched to invoices by order number equal to invoice number.
                    // Only successful payments are kept, and any tender type containing "refund"
                    // is left out. ToList brings the rows into memory so that DashboardTender, a
                    // C# method, can classify them.
                    var payments = (from p in mobile.MobilePaymentDetail
                                    join i in mobile.InvoiceDetails on p.OrderNumber equals i.InvoiceNumber
                                    where i.UserId == merchant.UserId && i.IsDeleted == false && p.CreatedDate >= fromDate
                                          && p.PaymentStatus.Contains("success") && !p.TenderType.Contains("refund")
                                    select new { p.CreatedDate, p.TenderType, p.PaymentMode, p.PaidAmount }).ToList();
                    // The group key is the day of the month, or the month number for the year
                    // view. The date filter already drops payments with no CreatedDate, so .Value
                    // has a date. A week running over a month end, such as 29, 30, 31, 1, 2, is
                    // ordered 1, 2, 29, 30, 31 by DateDay. Days with no payments get no entry.
                    response.ResponseData = payments.GroupBy(p => byMonth ? p.CreatedDate.Value.Month : p.CreatedDate.Value.Day)
                        .Select(g => new CashSaleDashboardResponse
                        {
                            DateDay = g.Key,
                            Cash_Sale = SumTender(g.Where(p => DashboardTender(p.TenderType, p.PaymentMode) == "Cash").Select(p => p.PaidAmount)),
                            Credit = SumTender(g.Where(p => DashboardTender(p.TenderType, p.PaymentMode) == "Credit").Select(p => p.PaidAmount)),
                            Debit = SumTender(g.Where(p => DashboardTender(p.TenderType, p.PaymentMode) == "Debit").Select(p => p.PaidAmount)),
                            Check = SumTender(g.Where(p => DashboardTender(p.TenderType, p.PaymentMode) == "Check").Select(p => p.PaidAmount)),
                            GiftCard = SumTender(g.Where(p => DashboardTender(p.TenderType, p.PaymentMode) == "GiftCard").Select(p => p.PaidAmount))
                        }).OrderBy(x => x.DateDay).ToList();
                    // Success is returned even when no payments matched and ResponseData is empty.
                    response.Status = GenericHandler.GetResourceValue("Success", culture);
                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                }
            }
            catch (Exception ex)
            {
                // Any exception gives a DataNotFound failure, with the culture found so far.
                SetDashboardFailure(response, "DataNotFound", culture);
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Sales report of the dashboard: count and totals of the merchant's paid invoices issued
        /// in the period that dataFilterValue names, with the refunds paid out in that period.
        /// </summary>
        public SaleTransactionDashboardResponse GetDashboardTransactionDetail(string UserName, int dataFilterValue, string loggedInUserName, int ParentUserId)
        {
            SaleTransactionDashboardResponse response = new SaleTransactionDashboardResponse();
            string culture = string.Empty;
            try
            {
                using (MobileApp_Entities mobile = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result merchant = mobile.usp_MultipleMobileMerchantIdByEmailId(UserName, ParentUserId).FirstOrDefault();
                    if (merchant == null)
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", culture);
                        response.Status = GenericHandler.GetResourceValue("Failed", culture);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }
                    culture = GetUserLanguage(Convert.ToInt32(merchant.UserId), Convert.ToBoolean(merchant.IsSubUser));
                    DateTime fromDate = DashboardPeriodStart(dataFilterValue, DateTime.Now);
                    // Only paid, non-draft, non-deleted invoices issued since the start of the
                    // period are counted.
                    var sales = mobile.InvoiceDetails.Where(x => x.UserId == merchant.UserId && x.IsDeleted == false && x.IsDraft == false
                                                                && x.TotalAmountPaid == true && x.IssueDate >= fromDate)
                                                     .Select(x => new { x.TotalAmount, x.TaxAmount, x.TipAmount, x.InvoiceNumber }).ToList();
                    // The refund lookup is limited to these invoices, so a refund on an invoice
                    // issued before the period is not counted even if it was paid out in the
                    // period.
                    List<string> invoiceNumbers = sales.Select(x => x.InvoiceNumber).ToList();
                    // Refund payments on these invoices, successful and created since the start of
                    // the period. Sum gives null when nothing matches, and the ?? turns that into
                    // 0.
                    decimal refunds = mobile.MobilePaymentDetail.Where(p => invoiceNumbers.Contains(p.OrderNumber) && p.TenderType.Contains("refund")
                                                                           && p.PaymentStatus.Contains("success") && p.CreatedDate >= fromDate)
                                                                .Sum(p => p.PaidAmount) ?? 0;
                    SaleTransactionDashboardData data = new SaleTransactionDashboardData();
                    data.TotalTransactions = sales.Count;
                    // Null amounts count as 0, and each total is rounded to two places.
                    data.TotalSaleAmount = Math.Round(sales.Sum(x => x.TotalAmount ?? 0), 2);
                    data.TotalTaxAmount = Math.Round(sales.Sum(x => x.TaxAmount ?? 0), 2);
                    data.TotalTipAmount = Math.Round(sales.Sum(x => x.TipAmount ?? 0), 2);
                    data.TotalRefundAmount = Math.Round(Convert.ToDouble(refunds), 2);
                    // The average uses the already rounded total. For example, three sales
                    // totalling 100 give 33.33. With no sales it is 0, which avoids a division by
                    // zero.
                    data.AverageSaleAmount = sales.Count > 0 ? Math.Round(data.TotalSaleAmount / sales.Count, 2) : 0;
                    response.ResponseData = data;
                    // Success is returned even with no sales, and then every total is zero.
                    response.Status = GenericHandler.GetResourceValue("Success", culture);
                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                }
            }
            catch (Exception ex)
            {
                response.Message = GenericHandler.GetResourceValue("DataNotFound", culture);
                response.Status = GenericHandler.GetResourceValue("Failed", culture);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// The merchant's recurring-payment schedules, newest first; with both dates given only the
        /// schedules created between them are listed.
        /// </summary>
        public SubscriptionListResponse GetDashboardSubscriptionList(string UserName, DateTime? startDate, DateTime? endDate, int ParentUserId)
        {
            SubscriptionListResponse response = new SubscriptionListResponse();
            string culture = string.Empty;
            try
            {
                using (MobileApp_Entities mobile = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result merchant = mobile.usp_MultipleMobileMerchantIdByEmailId(UserName, ParentUserId).FirstOrDefault();
                    if (merchant == null)
                    {
                        response.Message = GenericHandler.GetResourceValue("invalidUser", culture);
                        response.Status = GenericHandler.GetResourceValue("Failed", culture);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        return response;
                    }
                    culture = GetUserLanguage(Convert.ToInt32(merchant.UserId), Convert.ToBoolean(merchant.IsSubUser));
                    // Only schedules owned by the merchant's UserId are listed.
                    var query = mobile.MobileSubscriptionDetails.Where(x => x.UserId == merchant.UserId);
                    // The date filter applies only when both dates are given, and a single date is
                    // ignored. Both bounds are inclusive, so an end date at midnight leaves out
                    // schedules created later that day.
                    if (startDate.HasValue && endDate.HasValue)
                    {
                        query = query.Where(x => x.CreatedDate >= startDate.Value && x.CreatedDate <= endDate.Value);
                    }
                    // ToList runs the query first, because ToDashboardSubscription is a C# method
                    // and has to run in memory.
                    response.ResponseData = query.OrderByDescending(x => x.CreatedDate).ToList().Select(ToDashboardSubscription).ToList();
                    // An empty list counts as a failure with RecordNotFound.
                    if (response.ResponseData.Count > 0)
                    {
                        response.Status = GenericHandler.GetResourceValue("Success", culture);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", culture);
                        response.Status = GenericHandler.GetResourceValue("Failed", culture);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Message = GenericHandler.GetResourceValue("DataNotFound", culture);
                response.Status = GenericHandler.GetResourceValue("Failed", culture);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// One recurring-payment schedule by its id.
        /// </summary>
        public SubscriptionDetailsResponse GetDashboardSubscriptionDetail(int SubscriptionId)
        {
            SubscriptionDetailsResponse response = new SubscriptionDetailsResponse();
            string culture = string.Empty;
            try
            {
                using (MobileApp_Entities mobile = new MobileApp_Entities())
                {
                    // The schedule is looked up by id alone, and its own UserId and IsSubUser
                    // choose the language of the reply.
                    MobileSubscriptionDetails subscription = mobile.MobileSubscriptionDetails.Where(x => x.SubscriptionId == SubscriptionId).FirstOrDefault();
                    if (subscription != null)
                    {
                        culture = GetUserLanguage(Convert.ToInt32(subscription.UserId), Convert.ToBoolean(subscription.IsSubUser));
                        response.ResponseData = ToDashboardSubscription(subscription);
                        response.Status = GenericHandler.GetResourceValue("Success", culture);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // When no schedule matches, the culture is still empty, so the failure
                        // texts use the default language.
                        response.Message = GenericHandler.GetResourceValue("RecordNotFound", culture);
                        response.Status = GenericHandler.GetResourceValue("Failed", culture);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Message = GenericHandler.GetResourceValue("DataNotFound", culture);
                response.Status = GenericHandler.GetResourceValue("Failed", culture);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>Dashboard periods that dataFilterValue names.</summary>
        public enum DashboardPeriod
        {
            /// <summary>
            /// These numbers are the dataFilterValue values. Today is also what any unlisted value
            /// falls back to in DashboardPeriodStart.
            /// </summary>
            Today = 0,
            Week = 1,
            Month = 2,
            Year = 3
        }

        /// <summary>
        /// First moment of the dashboard period: 1 the last 7 days, 2 this month, 3 this year; any
        /// other value today.
        /// </summary>
        public static DateTime DashboardPeriodStart(int dataFilterValue, DateTime now)
        {
            // Example with now at 15 March 14:30: Week gives 9 March 00:00, seven days including
            // today. Month gives 1 March, Year gives 1 January, and any other value, such as 0, 4
            // or -1, gives 15 March 00:00.
            switch (dataFilterValue)
            {
                case (int)DashboardPeriod.Week:
                    return now.Date.AddDays(-6);
                case (int)DashboardPeriod.Month:
                    return new DateTime(now.Year, now.Month, 1);
                case (int)DashboardPeriod.Year:
                    return new DateTime(now.Year, 1, 1);
                default:
                    return now.Date;
            }
        }

        /// <summary>
        /// Tender a payment counts under on the dashboard: cash, gift card and check tenders by
        /// name; card payments as Debit when their payment mode says so, else as Credit.
        /// </summary>
        public static string DashboardTender(string tenderType, string paymentMode)
        {
            // A null tender becomes an empty string, and the tests are done on the lower-case
            // text. The order of the tests matters: a tender containing both "cash" and "gift"
            // counts as Cash.
            string tender = (tenderType ?? string.Empty).ToLower();
            if (tender.Contains("cash")) return "Cash";
            if (tender.Contains("gift")) return "GiftCard";
            if (tender.Contains("check") || tender.Contains("cheque") || tender.Contains("mrdc")) return "Check";
            // Card payments count as Debit only when the payment mode equals
            // MobileAppStaticValue.Debit, ignoring case. Everything else, including an empty
            // tender, counts as Credit.
            if (string.Equals(paymentMode, MobileAppStaticValue.Debit, StringComparison.OrdinalIgnoreCase)) return "Debit";
            return "Credit";
        }

        /// <summary>
        /// Sum skips null amounts and gives 0 for an empty group. The result is converted to double
        /// and rounded to two places.
        /// </summary>
        private static double SumTender(IEnumerable<decimal?> amounts)
        {
            return Math.Round(Convert.ToDouble(amounts.Sum() ?? 0), 2);
        }

        /// <summary>
        /// Sets the localized failure message, the Failed status and the failed code on a graph
        /// response.
        /// </summary>
        private static void SetDashboardFailure(SaleTransactionDashboardChartResponse response, string messageKey, string culture)
        {
            response.Message = GenericHandler.GetResourceValue(messageKey, culture);
            response.Status = GenericHandler.GetResourceValue("Failed", culture);
            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
        }

        /// <summary>
        /// Missing dates become empty strings and missing amounts become 0. Only the last four
        /// digits of the card number stay visible: "1234567890" becomes "XXXXXX7890". Null, empty
        /// or four-character numbers pass through unchanged.
        /// </summary>
        private static DashboardSubscription ToDashboardSubscription(MobileSubscriptionDetails x)
        {
            return new DashboardSubscription
            {
                SubscriptionId = x.SubscriptionId,
                SubscriptionName = x.SubscriptionName,
                InvoiceNumber = x.InvoiceNumber,
                ScheduleStartDate = x.ScheduleStartDate == null ? string.Empty : x.ScheduleStartDate.Value.ToShortDateString(),
                ScheduleEndDate = x.ScheduleEndDate == null ? string.Empty : x.ScheduleEndDate.Value.ToShortDateString(),
                NextChargeDate = x.NextChargeDate == null ? string.Empty : x.NextChargeDate.Value.ToShortDateString(),
                Amount = x.Amount ?? 0,
                TaxAmount = x.TaxAmount ?? 0,
                TotalAmount = x.TotalAmount ?? 0,
                Frequency = x.Frequency,
                PaymentMethod = x.PaymentMethod,
                CardHolderName = x.CardHolderName,
                CardNumber = string.IsNullOrEmpty(x.CardNumber) || x.CardNumber.Length <= 4 ? x.CardNumber : new string('X', x.CardNumber.Length - 4) + x.CardNumber.Substring(x.CardNumber.Length - 4),
                ReceiptEmailId = x.ReceiptEmailId,
                ReceiptMobileNumber = x.ReceiptMobileNumber,
                Comments = x.Comments,
                IsActive = x.IsActive
            };
        }
    }
}
