/*
 * Builds the settlement report and the card-digits transaction reports, which the gateway returns
 * as delimited text. Each public report reads a user id and a date range from the request
 * dictionary and runs a retail stored procedure through a new EMVRetailParadigmDataContext. It
 * then maps stored transaction types to short report types and writes rows with pipe-separated
 * columns and comma-separated rows. FormatReportReply wraps the rows in the tagged reply with the
 * count, start date, next page and total, and any exception, including a malformed date or number
 * in the request, is logged and turned into the error reply.
 */
using EMVRetail.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace ParadigmGateway.Business
{
    public partial class Reports
    {
        /// <summary>
        /// Settlement report: one row per card issuer for the date range (issuer|sale count|sale
        /// amount|refund and void count|refund and void amount|net), and the net of all rows.
        /// </summary>
        /// <param name="requestDataDict">Retail report request</param>
        public string GetSettlementReportData(Dictionary<string, string> requestDataDict)
        {
            // The method name is read by reflection for the start and end trace entries.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder logData = new StringBuilder();
            logData.Append("requestDataDict : ");
            logData.Append(requestDataDict);
            logData.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, logData.ToString());

            string returnData = string.Empty;
            try
            {
                DateTime startDate, endDate;
                GetReportDates(requestDataDict, out startDate, out endDate);
                int userID = GetReportUserId(requestDataDict);
                using (EMVRetailParadigmDataContext context = new EMVRetailParadigmDataContext())
                {
                    // The procedure runs with the retail flag set and the response ids "00,10,76"
                    // joined by commas, and its rows are listed before mapping. A Debit row is
                    // named DEBIT, a Credit row whose issuer is None is named Credit, and any
                    // other row keeps its CardIssuer; the amount is AmountOfTransaction, else
                    // Total, else 0.
                    var rows = context.usp_totalReportDataRetail(userID, true, startDate, endDate, String.Join(",", new[] { "00", "10", "76" })).ToList()
                        .Select(TRD => new
                        {
                            CardIssuerName = TRD.PaymentMode == "Debit" ? "DEBIT" : TRD.PaymentMode == "Credit" && TRD.CardIssuer == "None" ? "Credit" : TRD.CardIssuer,
                            TransactionType = GetShortTransactionType(TRD.TransactionType),
                            Amount = TRD.AmountOfTransaction.HasValue ? TRD.AmountOfTransaction.Value : (TRD.Total.HasValue ? TRD.Total.Value : 0)
                        }).ToList();

                    StringBuilder sb = new StringBuilder();
                    int rowCount = 0;
                    double netTotal = 0;
                    // Grouping is by the mapped issuer name, so all debit rows fall into one DEBIT
                    // row whatever their issuer; rows whose type maps to neither sales nor returns
                    // stay in the group but count toward neither side.
                    foreach (var issuer in rows.GroupBy(x => x.CardIssuerName))
                    {
                        rowCount++;
                        var sales = issuer.Where(x => x.TransactionType == ParadigmStaticValue.SaleShortText || x.TransactionType == ParadigmStaticValue.CashShortText).ToList();
                        var returns = issuer.Where(x => x.TransactionType == ParadigmStaticValue.RefundShortText || x.TransactionType == ParadigmStaticValue.ReversalShortText).ToList();
                        // Example: an issuer with sales of 10.00 and 5.50 and one refund of 2.00
                        // prints 2, 15.50, 1, 2.00 and a net of 13.50, and 13.50 is added to
                        // netTotal.
                        double saleAmount = sales.Sum(x => x.Amount);
                        double returnAmount = returns.Sum(x => x.Amount);
                        netTotal += saleAmount - returnAmount;
                        sb.Append(string.IsNullOrEmpty(issuer.Key) ? ParadigmStaticValue.ReportNullDataNone : issuer.Key);
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(sales.Count);
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, saleAmount));
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(returns.Count);
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, returnAmount));
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, saleAmount - returnAmount));
                        sb.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                    }
                    // The settlement report is not paged: every group is returned at once, and
                    // next page is always 0.
                    returnData = FormatReportReply(Convert.ToString(sb), rowCount, startDate, 0, netTotal);
                }
                // The end trace is written only when the report was built without an exception.
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // Errors anywhere above, from date parsing to the procedure call, are logged, and
                // the caller gets the error reply instead of an exception.
                ErrorLogging.LogError(ex);
                returnData = FormatErrorMesaageData(string.Empty);
            }
            return returnData;
        }

        /// <summary>
        /// Detail rows (as in the detail report) of the transactions whose card number ends with
        /// the requested last digits.
        /// </summary>
        public string GetTransactionFromCardNumber(Dictionary<string, string> requestDataDict)
        {
            // A null type lets every transaction type through the filter, and the total nets sales
            // against returns.
            return GetCardDigitsReportData(requestDataDict, MethodBase.GetCurrentMethod().Name, null);
        }

        /// <summary>
        /// Detail rows of the voided (reversed) transactions whose card number ends with the
        /// requested last digits.
        /// </summary>
        public string GetVoidFromDigitsReportData(Dictionary<string, string> requestDataDict)
        {
            // Only rows whose short type equals ReversalShortText are kept here, and
            // RefundShortText in the refund report below; in both, the total is the plain sum of
            // the page's rows.
            return GetCardDigitsReportData(requestDataDict, MethodBase.GetCurrentMethod().Name, ParadigmStaticValue.ReversalShortText);
        }

        /// <summary>
        /// Detail rows of the refunded transactions whose card number ends with the requested last
        /// digits.
        /// </summary>
        public string GetRefundFromDigitsReportData(Dictionary<string, string> requestDataDict)
        {
            return GetCardDigitsReportData(requestDataDict, MethodBase.GetCurrentMethod().Name, ParadigmStaticValue.RefundShortText);
        }

        /// <summary>
        /// Pages the detail rows of the date range whose card number ends with the last digits
        /// and, when transactionType is given, whose short type is that type.
        /// </summary>
        private string GetCardDigitsReportData(Dictionary<string, string> requestDataDict, string methodName, string transactionType)
        {
            // The caller passes its own method name, so each public report is traced under its own
            // name.
            StringBuilder logData = new StringBuilder();
            logData.Append("requestDataDict : ");
            logData.Append(requestDataDict);
            logData.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, logData.ToString());

            string returnData = string.Empty;
            try
            {
                DateTime startDate, endDate;
                GetReportDates(requestDataDict, out startDate, out endDate);
                int userID = GetReportUserId(requestDataDict);
                // A missing or blank last-digits value returns the error reply at once, before any
                // query and without the end trace.
                string lastDigits = requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyCardLastDigits) ? Convert.ToString(requestDataDict[ParadigmStaticValue.DictKeyCardLastDigits]).Trim() : string.Empty;
                if (string.IsNullOrEmpty(lastDigits))
                    return FormatErrorMesaageData(string.Empty);
                // Page size defaults to 10 rows, and the packet count is a zero-based page index,
                // so skip is page size times index. Example: row count 10 and packet count 2 skip
                // 20 rows and fetch up to 11.
                int pCount = 10;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyRowCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyRowCount]))
                    pCount = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyRowCount]);
                int skip = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyPacketCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]))
                    skip = pCount * Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]);
                using (EMVRetailParadigmDataContext context = new EMVRetailParadigmDataContext())
                {
                    // All rows of the range come back from the procedure and are filtered in
                    // memory: the trimmed card number must end with the digits, so "34" matches
                    // any number ending in 34. The type filter runs before Skip and Take, so
                    // paging counts only matching rows, and one row more than the page size is
                    // fetched to tell whether another page exists.
                    var reportRows = context.usp_detailReportDataForRetail(userID, String.Join(",", new[] { "00", "10", "76" }), startDate, endDate).ToList()
                        .Where(DRD => !string.IsNullOrEmpty(DRD.CardNumber) && DRD.CardNumber.Trim().EndsWith(lastDigits))
                        .Select(DRD => new
                        {
                            SystemTrace = DRD.SystemTrace,
                            TransactionType = GetShortTransactionType(DRD.TransactionType),
                            CardIssuerName = DRD.PaymentMode == "Debit" ? "DEBIT" : DRD.PaymentMode == "Credit" && DRD.CardIssuer == "None" ? "Credit" : DRD.CardIssuer,
                            CardNumberDigits = DRD.CardNumber,
                            Amount = DRD.AmountOfTransaction.HasValue ? DRD.AmountOfTransaction.Value : (DRD.Total.HasValue ? DRD.Total.Value : 0)
                        })
                        .Where(rv => transactionType == null || rv.TransactionType == transactionType)
                        .Skip(skip).Take(pCount + 1).ToList();

                    // True when the extra row came back, that is, when at least one more page
                    // exists; only the first pCount rows are printed.
                    bool lastRecord = reportRows.Count > pCount;
                    var pageRows = reportRows.Take(pCount).ToList();
                    StringBuilder sb = new StringBuilder();
                    foreach (var rv in pageRows)
                    {
                        // The trace number is left-padded with zeros to six characters: 42 becomes
                        // 000042, and a longer number is kept whole.
                        sb.Append(Convert.ToString(rv.SystemTrace).PadLeft(6, ParadigmStaticValue.Zero));
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.IsNullOrEmpty(rv.TransactionType) ? ParadigmStaticValue.ReportNullDataNone : rv.TransactionType);
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.IsNullOrEmpty(rv.CardIssuerName) ? ParadigmStaticValue.ReportNullDataNone : rv.CardIssuerName);
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.IsNullOrEmpty(rv.CardNumberDigits) ? ParadigmStaticValue.ReportNullDataNone : rv.CardNumberDigits);
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, rv.Amount));
                        sb.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                    }
                    // These totals cover only the rows of this page, not the whole date range.
                    double saleTotal = pageRows.Where(rv => rv.TransactionType == ParadigmStaticValue.SaleShortText || rv.TransactionType == ParadigmStaticValue.CashShortText).Sum(rv => rv.Amount);
                    double returnTotal = pageRows.Where(rv => rv.TransactionType == ParadigmStaticValue.RefundShortText || rv.TransactionType == ParadigmStaticValue.ReversalShortText).Sum(rv => rv.Amount);
                    // A void or refund report totals its own rows; the card report nets sales
                    // against refunds and voids, as the detail report does.
                    double total = transactionType == null ? saleTotal - returnTotal : pageRows.Sum(rv => rv.Amount);
                    // Next page is the following zero-based index when more rows exist, else 0.
                    // Example: skip 20 with page size 10 gives next page 3.
                    returnData = FormatReportReply(Convert.ToString(sb), pageRows.Count, startDate, lastRecord ? (skip / pCount) + 1 : 0, total);
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                returnData = FormatErrorMesaageData(string.Empty);
            }
            return returnData;
        }

        /// <summary>
        /// Start and end of the report from the month-day-year start and end dates; the defaults
        /// are the whole of today.
        /// </summary>
        private static void GetReportDates(Dictionary<string, string> requestDataDict, out DateTime startDate, out DateTime endDate)
        {
            // The default start is midnight today on the server clock.
            startDate = DateTime.Now.Date;
            if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyStartDate) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyStartDate]))
            {
                // The date text is split into month, day and year, in that order. Fewer than three
                // parts keeps the default, and a non-numeric or out-of-range part throws, which
                // the report's catch turns into the error reply.
                string[] str = Convert.ToString(requestDataDict[ParadigmStaticValue.DictKeyStartDate]).Split(ParadigmStaticValue.DateSeperator);
                if (str.Length > 2)
                    startDate = new DateTime(Convert.ToInt32(str[2]), Convert.ToInt32(str[0]), Convert.ToInt32(str[1]), 0, 0, 0);
            }
            // The default end is the last tick of today, so the whole day is included.
            endDate = DateTime.Now.Date.AddDays(1).AddTicks(-1);
            if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyEndDate) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyEndDate]))
            {
                string[] endD = Convert.ToString(requestDataDict[ParadigmStaticValue.DictKeyEndDate]).Split(ParadigmStaticValue.DateSeperator);
                if (endD.Length > 2)
                    endDate = new DateTime(Convert.ToInt32(endD[2]), Convert.ToInt32(endD[0]), Convert.ToInt32(endD[1]), 23, 59, 59);
            }
        }

        /// <summary>
        /// Returns the request's user id, or 0 when it is missing or empty; 0 goes to the procedure
        /// as a real value, not as NULL, and a non-numeric id throws.
        /// </summary>
        private static int GetReportUserId(Dictionary<string, string> requestDataDict)
        {
            if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyUserId]))
                return Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyUserId]);
            return 0;
        }

        /// <summary>
        /// Short report text of a stored transaction type (sale, refund, reversal or cash), as the
        /// detail report maps it.
        /// </summary>
        private static string GetShortTransactionType(string transactionType)
        {
            // A null type is reported as the none text before the Trim below, which would throw on
            // null.
            if (object.Equals(transactionType, null))
                return ParadigmStaticValue.ReportNullDataNone;
            // Matching is by enum name, ignoring case and surrounding spaces. Example: " DebitSale
            // " becomes "debitsale", which equals MessageType.DebitSale lowercased, so the sale
            // short text is returned.
            string type = transactionType.Trim().ToLower();
            MessageType[] sales = { MessageType.CreditSale, MessageType.CreditInitialInstallment, MessageType.CreditBillInstallment, MessageType.CreditInitialRecurring,
                MessageType.CreditBillRecurring, MessageType.CreditCashback, MessageType.ReferralSale, MessageType.DebitSale, MessageType.DebitCashBack };
            MessageType[] refunds = { MessageType.CreditRefundRequest, MessageType.DebitrefundRequest, MessageType.CashRefundRequest };
            MessageType[] reversals = { MessageType.CreditReversalRequest, MessageType.DebitReversalRequest, MessageType.CashReversalRequest };
            // The lists are checked in the order sales, refunds, reversals, then plain Cash. Any
            // other stored type maps to the none text and is left out of sale and return totals.
            if (sales.Any(m => m.ToString().ToLower().Equals(type)))
                return ParadigmStaticValue.SaleShortText;
            if (refunds.Any(m => m.ToString().ToLower().Equals(type)))
                return ParadigmStaticValue.RefundShortText;
            if (reversals.Any(m => m.ToString().ToLower().Equals(type)))
                return ParadigmStaticValue.ReversalShortText;
            if (MessageType.Cash.ToString().ToLower().Equals(type))
                return ParadigmStaticValue.CashShortText;
            return ParadigmStaticValue.ReportNullDataNone;
        }

        /// <summary>
        /// The success reply: status, message, row count, rows, start date, next page and total.
        /// </summary>
        private static string FormatReportReply(string rows, int rowCount, DateTime startDate, int nextPage, double total)
        {
            // Every row ends with the row separator, so the last one is cut off; an empty row set
            // is left as it is.
            if (!string.IsNullOrEmpty(rows))
                rows = rows.Remove(rows.LastIndexOf(ParadigmStaticValue.ReportRowSeperatorComma));
            StringBuilder reply = new StringBuilder();
            // Fields are written in a fixed order, each as its tag followed by its value, joined
            // by the splitand character: status 1, success message, row count, rows, start date,
            // next page, and the total with two decimals.
            reply.Append(ParadigmStaticValue.ResponseTag0); reply.Append(Convert.ToString(1)); reply.Append(ParadigmStaticValue.splitand.ToString());
            reply.Append(ParadigmStaticValue.ResponseTag1); reply.Append(ParadigmStaticValue.ReportQuerySucceed); reply.Append(ParadigmStaticValue.splitand.ToString());
            reply.Append(ParadigmStaticValue.ResponseTag2); reply.Append(rowCount.ToString()); reply.Append(ParadigmStaticValue.splitand.ToString());
            reply.Append(ParadigmStaticValue.ResponseTag3); reply.Append(rows); reply.Append(ParadigmStaticValue.splitand.ToString());
            reply.Append(ParadigmStaticValue.ResponseTag4); reply.Append(startDate.ToString(ParadigmStaticValue.ReportDefaultDateTime)); reply.Append(ParadigmStaticValue.splitand.ToString());
            // A next page of 0 tells the caller that no further page exists.
            reply.Append(ParadigmStaticValue.ResponseTag5); reply.Append(nextPage); reply.Append(ParadigmStaticValue.splitand.ToString());
            reply.Append(ParadigmStaticValue.ResponseTag6); reply.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, total));
            return Convert.ToString(reply);
        }
    }
}
