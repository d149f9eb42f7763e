/*
 * Builds one page of a retail detail report as a single tagged response string.
 * GetDetailReportData reads optional start and end dates, a user id, a page size and a page number
 * from the request dictionary, falling back to today and ten rows. It then calls the
 * usp_detailReportDataForRetail procedure through EMVRetailParadigmDataContext. Each row is mapped
 * to a short transaction label, a card issuer name and an amount, and the rows are paged with one
 * extra row fetched to tell whether more remain. The page's rows are wrapped with a status, a row
 * count, the start date, a next-page value and the page's net total. Any exception is logged and
 * replaced by the output of FormatErrorMesaageData.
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
        ///  Get Retail detail data
        /// </summary>
        /// <param name="requestDataDict">Retail detail request</param>
        /// <returns></returns>
        public string GetDetailReportData(Dictionary<string, string> requestDataDict)
        {
            // The method name is captured once so that the start trace here and the end trace
            // after the try block report the same name.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder logData = new StringBuilder();
            logData.Append("requestDataDict : ");
            logData.Append(requestDataDict);
            logData.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, logData.ToString());

            string returnData = string.Empty;

            try
            {
                // With no usable start date the report starts at midnight today. A supplied value
                // is split on DateSeperator and read as month, then day, then year; a value with
                // fewer than three parts keeps the default.
                DateTime startDate = DateTime.Now.Date;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyStartDate) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyStartDate]))
                {
                    string[] str = Convert.ToString(requestDataDict[ParadigmStaticValue.DictKeyStartDate]).Split(ParadigmStaticValue.DateSeperator);
                    if (str.Length > 2)
                        startDate = new DateTime(Convert.ToInt32(str[2]), Convert.ToInt32(str[0]), Convert.ToInt32(str[1]), 0, 0, 0);
                }
                // The default end is the last tick of today, so the whole day is covered. A
                // supplied end date is read in the same month, day, year order but set to 23:59:59
                // with no fractional seconds.
                DateTime endDate = DateTime.Now.Date.AddDays(1).AddTicks(-1);
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyEndDate) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyEndDate]))
                {
                    string[] endD = Convert.ToString(requestDataDict[ParadigmStaticValue.DictKeyEndDate]).Split(ParadigmStaticValue.DateSeperator);
                    if (endD.Length > 2)
                        endDate = new DateTime(Convert.ToInt32(endD[2]), Convert.ToInt32(endD[0]), Convert.ToInt32(endD[1]), 23, 59, 59);
                }
                // A missing or empty user id leaves 0, which is passed to the procedure unchanged.
                int userID = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyUserId]))
                    userID = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyUserId]);
                // RowCount sets the page size and PacketCount is a zero-based page index. For
                // example, a page size of 10 and PacketCount 2 give skip = 20, so rows 21 to 30
                // are returned.
                int pCount = 10; // default 10 per page
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyRowCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyRowCount]))
                    pCount = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyRowCount]);
                int skip = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyPacketCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]))
                    skip = pCount * Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]);
                // Set only when a row beyond the page size was fetched, meaning at least one more
                // page exists.
                bool lastRecord = false;
                using (EMVRetailParadigmDataContext context = new EMVRetailParadigmDataContext())
                {
                    // These codes are joined into the comma-separated string "00,10,76" and passed
                    // to the procedure as its transaction type filter.
                    List<string> transList = new List<string>();
                    transList.Add("00");
                    transList.Add("10");
                    transList.Add("76");
                    string transType = String.Join(",", transList); ;
                    // The full result for the date range is loaded into memory. Mapping, Skip and
                    // Take below then run in memory, not in the database.
                    List<usp_detailReportDataForRetail_Result> DRR = context.usp_detailReportDataForRetail(userID, transType, startDate, endDate).ToList();
                    // TransactionType is trimmed and compared, ignoring case, with MessageType
                    // names. Sale-like types map to SaleShortText, refunds to RefundShortText,
                    // reversals to ReversalShortText and Cash to CashShortText; a null or
                    // unmatched type becomes ReportNullDataNone. Debit payments show as "DEBIT",
                    // and credit payments with issuer "None" show as "Credit". Amount uses
                    // AmountOfTransaction when present; otherwise it uses Total only for the three
                    // cash types, and 0 for all others. Take(pCount + 1) fetches one extra row to
                    // look ahead.
                    var reportRows = DRR.Select(DRD => new
                    {
                        SystemTrace = DRD.SystemTrace,
                        TransactionType = !object.Equals(DRD.TransactionType, null) ?
                          (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditSale.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditInitialInstallment.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditInitialRecurring.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditBillRecurring.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.ReferralSale.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.DebitSale.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.DebitCashBack.ToString().ToLower()) ?
                          ParadigmStaticValue.SaleShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditRefundRequest.ToString().ToLower()) ?
                          ParadigmStaticValue.RefundShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.DebitrefundRequest.ToString().ToLower()) ?
                          ParadigmStaticValue.RefundShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CashRefundRequest.ToString().ToLower()) ?
                          ParadigmStaticValue.RefundShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditReversalRequest.ToString().ToLower()) ?
                          ParadigmStaticValue.ReversalShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.DebitReversalRequest.ToString().ToLower()) ?
                          ParadigmStaticValue.ReversalShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.CashReversalRequest.ToString().ToLower()) ?
                          ParadigmStaticValue.ReversalShortText : (DRD.TransactionType.Trim().ToLower().Equals(MessageType.Cash.ToString().ToLower()) ?
                          ParadigmStaticValue.CashShortText : ParadigmStaticValue.ReportNullDataNone))))))))))))))))
                              : ParadigmStaticValue.ReportNullDataNone,
                        CardIssuerName = DRD.PaymentMode == "Debit" ? "DEBIT" : DRD.PaymentMode == "Credit" && DRD.CardIssuer == "None" ? "Credit" : DRD.CardIssuer,
                        CardNumberDigits = DRD.CardNumber,
                        Amount = DRD.AmountOfTransaction.HasValue ?
                        DRD.AmountOfTransaction.Value : (string.IsNullOrEmpty(DRD.TransactionType) || !DRD.TransactionType.ToLower().Trim().Equals(MessageType.Cash.ToString().ToLower().Trim())
                        && !DRD.TransactionType.ToLower().Trim().Equals(MessageType.CashReversalRequest.ToString().ToLower().Trim())
                        && !DRD.TransactionType.ToLower().Trim().Equals(MessageType.CashRefundRequest.ToString().ToLower().Trim()) ? 0 : DRD.Total.Value)

                    }).Skip(skip).Take(pCount + 1).ToList();
                    // Each row is written as trace, type, issuer, card digits and amount, joined
                    // by the column separator and followed by the row separator.
                    StringBuilder sb = new StringBuilder();
                    int count = 0;
                    foreach (var rv in reportRows)
                    {
                        count++;
                        // Reaching pCount + 1 means the look-ahead row exists. It is not written;
                        // it only marks that more data remains.
                        if (count > pCount)
                        {
                            lastRecord = true;
                            break;
                        }
                        // The system trace is left-padded to six characters with
                        // ParadigmStaticValue.Zero.
                        sb.Append(Convert.ToString(rv.SystemTrace).PadLeft(6, ParadigmStaticValue.Zero));
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.IsNullOrEmpty(rv.TransactionType) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(rv.TransactionType));
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.IsNullOrEmpty(rv.CardIssuerName) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(rv.CardIssuerName));
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.IsNullOrEmpty(rv.CardNumberDigits) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(rv.CardNumberDigits));
                        sb.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sb.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, rv.Amount));
                        sb.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                    }
                    string responseData = Convert.ToString(sb);
                    // Everything from the last row separator onward is removed, dropping the
                    // separator left after the final row. An empty page stays empty.
                    if (!string.IsNullOrEmpty(responseData))
                        responseData = responseData.Remove(responseData.LastIndexOf(ParadigmStaticValue.ReportRowSeperatorComma));
                    // After a break, count is pCount + 1, so the page size is reported instead.
                    // Otherwise count is the number of rows actually written.
                    int rowCount = lastRecord ? pCount : count;
                    StringBuilder responstSb = new StringBuilder();
                    // The fields are tags 0 to 6 joined by splitand: a fixed 1, the success text,
                    // the row count, the row data, the start date, the next-page value and the net
                    // total.
                    responstSb.Append(ParadigmStaticValue.ResponseTag0);
                    responstSb.Append(Convert.ToString(1));
                    responstSb.Append(ParadigmStaticValue.splitand.ToString());
                    responstSb.Append(ParadigmStaticValue.ResponseTag1);
                    responstSb.Append(ParadigmStaticValue.ReportQuerySucceed);
                    responstSb.Append(ParadigmStaticValue.splitand.ToString());
                    responstSb.Append(ParadigmStaticValue.ResponseTag2);
                    responstSb.Append(rowCount.ToString());
                    responstSb.Append(ParadigmStaticValue.splitand.ToString());
                    responstSb.Append(ParadigmStaticValue.ResponseTag3);
                    responstSb.Append(responseData);
                    responstSb.Append(ParadigmStaticValue.splitand.ToString());
                    responstSb.Append(ParadigmStaticValue.ResponseTag4);
                    responstSb.Append(startDate.ToString(ParadigmStaticValue.ReportDefaultDateTime));
                    responstSb.Append(ParadigmStaticValue.splitand.ToString());
                    responstSb.Append(ParadigmStaticValue.ResponseTag5);
                    // When more rows remain, this is the next page's one-based index; for example,
                    // skip 20 with page size 10 gives 3. When no rows remain, it is 0.
                    responstSb.Append(lastRecord ? (skip/ pCount) + 1 : 0);
                    responstSb.Append(ParadigmStaticValue.splitand.ToString());
                    responstSb.Append(ParadigmStaticValue.ResponseTag6);
                    double TransTotal = 0;
                    if (rowCount > 0)
                    {
                        // Only the rows on this page are totalled, not the whole date range.
                        // Take(pCount) drops the look-ahead row.
                        var dbResult = reportRows.Take(pCount);
                        // Refund and reversal amounts are subtracted from sale and cash amounts.
                        // For example, a sale of 50.00, a cash row of 20.00 and a refund of 15.00
                        // give a total of 55.00. Rows labelled ReportNullDataNone count in neither
                        // sum.
                        var summaryRD = dbResult.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.ReversalShortText) || rv.TransactionType.Equals(ParadigmStaticValue.RefundShortText));

                        double TransTotalReversal = 0;
                        if (summaryRD.Count() > 0)
                            TransTotalReversal = summaryRD.Sum(x => x.Amount);
                        var summarySaleRD = dbResult.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.SaleShortText) || rv.TransactionType.Equals(ParadigmStaticValue.CashShortText));
                        double TransTotalSale = 0;
                        if (summarySaleRD.Count() > 0)
                            TransTotalSale = summarySaleRD.Sum(x => x.Amount);
                        TransTotal = TransTotalSale - TransTotalReversal;
                    }
                    responstSb.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TransTotal));
                    returnData = Convert.ToString(responstSb);
                }
                // The end trace is written only when the whole report builds; an exception skips
                // it.
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // On any failure the caller gets the formatted error response in place of report
                // data.
                returnData = FormatErrorMesaageData(string.Empty);
            }
            return returnData;
        }
    }
}
