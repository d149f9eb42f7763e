/*
 * Builds one page of today's transaction detail report as a tagged response string. Rows come from
 * the usp_GetDetailReportTalrivik stored procedure through EMVTicketParadigmDataContext and are
 * sorted and paged in memory. Each shown row becomes a pipe-separated record, and records are
 * joined by the comma row separator. Row count, report data, report date, next-packet number and
 * net sales total are then wrapped in ResponseTag0 to ResponseTag6 fields split by
 * ParadigmStaticValue.splitand. Any exception is logged and replaced by the text from
 * FormatErrorMesaageData.
 */
using EMVTalrivik.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ParadigmGateway.Business
{
    public static partial class TalriVikReport
    {
        /// <summary>
        /// Reads optional paging values from requestDataDict and returns either the success
        /// response or the formatted error message; a key that is missing or empty falls back to
        /// its default.
        /// </summary>
        public static string GetDetailReportTalrivik(Dictionary<string, string> requestDataDict)
        {
            // trace log required variables
            string strCurrentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbTrace = new StringBuilder();
            sbTrace.Append("requestDataDict : ");
            sbTrace.Append(requestDataDict);
            sbTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strCurrentMethodName, sbTrace.ToString());

            // method type wise specific variables
            string strSPResultReport = string.Empty;
            List<usp_GetDetailReportTalrivik_Result> listSPResult;
            StringBuilder sbDataReport = new StringBuilder();
            DateTime reportFromDate, reportToDate;
            int currentRowCount, packetCount;
            bool hasNextPacket;
            try
            {
                // The report covers today only, from midnight up to, but not including, the next
                // midnight.
                reportFromDate = DateTime.Now.Date;
                reportToDate = DateTime.Now.Date.AddDays(1);
                currentRowCount = 0;
                // The value under the user-id key is passed as the first stored procedure
                // argument; without it, zero is sent.
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyUserId) &&
                    !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyUserId]))
                    currentRowCount = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyUserId]);
                int maxRow = 10;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyRowCount) &&
                    !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyRowCount]))
                    maxRow = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyRowCount]);
                // The packet number is turned into a row offset, for example maxRow 10 and packet
                // 2 give packetCount 20, so rows 21 onward are shown.
                packetCount = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyPacketCount) &&
                    !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]))
                    packetCount = maxRow * Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]);                                
                hasNextPacket = false;
                using (EMVTicketParadigmDataContext context = new EMVTicketParadigmDataContext())
                {
                    // The stored procedure returns every matching row, and ordering and paging
                    // happen in memory after it.
                    listSPResult = context.usp_GetDetailReportTalrivik(currentRowCount, reportFromDate, reportToDate).ToList<usp_GetDetailReportTalrivik_Result>();
                    // Sorting by TranDatetime before Skip keeps packet boundaries stable between
                    // calls.
                    listSPResult = listSPResult.OrderBy(x => x.TranDatetime).ToList<usp_GetDetailReportTalrivik_Result>();
                    // One row beyond maxRow is taken as a lookahead, so the loop can tell whether
                    // another packet exists without a second query.
                    listSPResult = listSPResult.Skip(packetCount).Take(maxRow + 1).ToList<usp_GetDetailReportTalrivik_Result>();
                    sbDataReport = new StringBuilder();
                    int currentPacketRowCount = 0;
                    foreach(usp_GetDetailReportTalrivik_Result resultRow in listSPResult)
                    {
                        currentPacketRowCount++;
                        // Reaching the lookahead row marks that more data exists and stops output,
                        // so at most maxRow rows are written.
                        if(currentPacketRowCount > maxRow)
                        {
                            hasNextPacket = true;
                            break;
                        }

                        // The system trace number is left-padded to six characters with the Zero
                        // filler, and empty text columns print ReportNullDataNone.
                        sbDataReport.Append(Convert.ToString(resultRow.SystemTrace).PadLeft(6, ParadigmStaticValue.Zero));
                        sbDataReport.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        sbDataReport.Append((string.IsNullOrEmpty(resultRow.TransactionType) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(resultRow.TransactionType)));
                        sbDataReport.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        sbDataReport.Append((string.IsNullOrEmpty(resultRow.CardIssuerName) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(resultRow.CardIssuerName)));
                        sbDataReport.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        sbDataReport.Append((string.IsNullOrEmpty(resultRow.CardNumberDigits) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(resultRow.CardNumberDigits)));
                        sbDataReport.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        sbDataReport.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, resultRow.Amount));
                        sbDataReport.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                    }


                    string reportDatas = Convert.ToString(sbDataReport);
                    // Each row ends with the row separator, so the trailing one after the last row
                    // is cut off; an empty page stays empty.
                    if (!string.IsNullOrEmpty(reportDatas))
                        reportDatas = reportDatas.Remove(reportDatas.LastIndexOf(ParadigmStaticValue.ReportRowSeperatorComma));

                    // With a next packet the loop counted the lookahead row too, so maxRow is
                    // reported instead of currentPacketRowCount.
                    int currentRecordCountRetrieved = hasNextPacket ? maxRow : currentPacketRowCount;

                    StringBuilder sbResponseMessage = new StringBuilder();
                    // On this path the first field is always 1, paired with ReportQuerySucceed in
                    // the second.
                    sbResponseMessage.Append(ParadigmStaticValue.ResponseTag0);
                    sbResponseMessage.Append(Convert.ToString(1));
                    sbResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                    sbResponseMessage.Append(ParadigmStaticValue.ResponseTag1);
                    sbResponseMessage.Append(ParadigmStaticValue.ReportQuerySucceed);
                    sbResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                    sbResponseMessage.Append(ParadigmStaticValue.ResponseTag2);
                    sbResponseMessage.Append(currentRecordCountRetrieved.ToString());
                    sbResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                    sbResponseMessage.Append(ParadigmStaticValue.ResponseTag3);
                    sbResponseMessage.Append(reportDatas);
                    sbResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                    sbResponseMessage.Append(ParadigmStaticValue.ResponseTag4);
                    sbResponseMessage.Append(reportFromDate.ToString(ParadigmStaticValue.ReportDefaultDateTime));
                    sbResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                    sbResponseMessage.Append(ParadigmStaticValue.ResponseTag5);
                    // Gives the packet number the caller should ask for next, or 0 when none
                    // remain, for example packetCount 20 and maxRow 10 give 3.
                    sbResponseMessage.Append(hasNextPacket ? (packetCount / maxRow) + 1 : 0);
                    sbResponseMessage.Append(ParadigmStaticValue.splitand.ToString());

                    sbResponseMessage.Append(ParadigmStaticValue.ResponseTag6);
                    double totalSales = 0;
                    if (currentRecordCountRetrieved > 0)
                    {
                        // Take(maxRow) drops the lookahead row so the total matches only the rows
                        // written above.
                        var listData = listSPResult.Take(maxRow);
                        // Reversal and refund amounts are summed separately so they can be
                        // subtracted.
                        var listReversalRefund = listData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.ReversalShortText) || rv.TransactionType.Equals(ParadigmStaticValue.RefundShortText));
                        double reversalRefundTotalSales = 0;
                        if (listReversalRefund.Count() > 0) reversalRefundTotalSales = listReversalRefund.Sum(x => x.Amount);
                        // Only sale and cash rows add to the total; other transaction types count
                        // in neither sum.
                        var listSaleCash = listData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.SaleShortText) || rv.TransactionType.Equals(ParadigmStaticValue.CashShortText));
                        double saleCashTotalSales = 0;
                        if (listSaleCash.Count() > 0) saleCashTotalSales = listSaleCash.Sum(x => x.Amount);
                        // For example sales of 100.00 and cash of 20.00 with a 30.00 refund give
                        // 90.00.
                        totalSales = saleCashTotalSales - reversalRefundTotalSales;
                    }
                    sbResponseMessage.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, totalSales));

                    strSPResultReport = Convert.ToString(sbResponseMessage);
                }

                GenericHandler.CreateFunctionEndTrace(strCurrentMethodName);
            }
            catch (Exception ex)
            {
                // The end trace is skipped on failure, and the caller receives the formatted error
                // text instead of a partial report.
                ErrorLogging.LogError(ex);
                strSPResultReport = FormatErrorMesaageData(string.Empty);
            }
            return strSPResultReport;
        }
    }
}
