/*
 * Builds one page of the advance detail report as a delimited string for a PAX terminal screen.
 * AdvanceDetailReportData reads the date range, user id, page size and packet index from the
 * request dictionary and calls the stored procedure. It skips the earlier pages and fetches one
 * extra row to learn whether another page follows. Each row becomes pipe-separated fields, and
 * rows are joined by commas. The page is wrapped in tagged fields separated by splitand, ending
 * with the page's net sales. Any exception is logged and replaced by the failure reply from
 * FormatErrorMesaageData, which uses the same tag layout with status 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using ParadigmGateway.Utility;

using EMVRetail.Entities;

namespace ParadigmGateway.Business
{
    public partial class Reports
    {
        /// <summary>
        /// Get advance detail report data
        /// </summary>
        /// <param name="requestDataDict">data dictionary for parameters passed from service</param>
        /// <returns>data for the advance detail report</returns>
        public string AdvanceDetailReportData(Dictionary<string, string> requestDataDict)
        {
            #region Logging
            // The same name opens the trace here and closes it at the end trace, which only the
            // success path reaches.
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder logMessageDetail = new StringBuilder();
            logMessageDetail.Append("requestDataDict : "); logMessageDetail.Append(requestDataDict);
            logMessageDetail.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(functionName, logMessageDetail.ToString());
            #endregion

            // Always overwritten, either by the built page or by the failure reply in the catch
            // block.
            string jsonReply = string.Empty;

            try
            {
                // Both dates are required: a missing key or an unparsable value throws, and the
                // catch turns that into the failure reply.
                DateTime startDate = Convert.ToDateTime(requestDataDict[ParadigmStaticValue.DictKeyStartDateTime]);
                DateTime endDate = Convert.ToDateTime(requestDataDict[ParadigmStaticValue.DictKeyEndDateTime]);

                // Stays 0 when the key is absent or empty, and 0 is passed to the procedure as is.
                int userId = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyUserId]))
                    userId = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyUserId]);

                // Get number of rows displayed on a PAX screen
                int rowCount = 10; // Show 10 rows per page by default, as PAX screen is taking 11 rows. 
                // A rowCount of zero makes the next-packet division further down throw whenever
                // any row is fetched, so the caller gets the failure reply.
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyRowCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyRowCount]))
                    rowCount = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyRowCount]);

                // For packet number
                int totalRowCount = 0;
                // The packet count is a zero-based page index turned into rows to skip; for
                // example, rowCount 10 and packet 2 skip 20 rows and fetch rows 21 to 31.
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyPacketCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]))
                    totalRowCount = rowCount * Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]);

                bool moreDataExist = false;

                // The data context is disposed once the reply string is built, or when an
                // exception leaves the block.
                using (EMVRetailParadigmDataContext emvRetailDataObj = new EMVRetailParadigmDataContext())
                {
                    string reportData = string.Empty;

                    // Try to fetch rowCount+1 records. 
                    // If more than rowCount records found: set moreDataExist -> true, reduce 1 records from the fetched data
                    // If less than rowCount records found -> moreDataExist = false
                    List<Usp_AdvanceDetailReportData_Result> reportDetailList = emvRetailDataObj.Usp_AdvanceDetailReportData(userId, true, startDate, endDate)
                                                                                                        .ToList().Skip(totalRowCount).Take(rowCount+1).ToList();

                    // The list built just above holds at most rowCount+1 rows; the first ToList
                    // loads the whole procedure result, so Skip and Take page in memory.
                    StringBuilder regDataDetail = new StringBuilder();
                    int iCount = 0; // For data rows count
                    foreach (Usp_AdvanceDetailReportData_Result item in reportDetailList)
                    {
                        iCount = iCount + 1;
                        // Reaching row rowCount+1 is the lookahead row: it only signals more data
                        // and is never written, and iCount ends at rowCount+1 in that case.
                        if (iCount > rowCount) //No need to add last record in detail records, if more exist.
                        {
                            moreDataExist = true; 
                            break; 
                        }

                        #region Add row data
                         // PadLeft never truncates, so traces longer than six characters pass
                         // through whole; shorter ones such as 42 get four padding characters in
                         // front.
                         regDataDetail.Append(Convert.ToString(item.SystemTrace).PadLeft(6, ParadigmStaticValue.Zero));
                         regDataDetail.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                         // Null or empty text is replaced by ReportNullDataNone, so every row
                         // keeps five fields.
                         regDataDetail.Append(string.IsNullOrEmpty(item.TransactionType) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(item.TransactionType));
                         regDataDetail.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                         regDataDetail.Append(string.IsNullOrEmpty(item.CardIssuerName) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(item.CardIssuerName));
                         regDataDetail.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                         regDataDetail.Append(string.IsNullOrEmpty(item.CardNumberDigits) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(item.CardNumberDigits));
                         regDataDetail.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                         regDataDetail.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, item.Amount));
                         // Every row, the last included, ends with the row separator; the trailing
                         // one is stripped below.
                         regDataDetail.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                        #endregion
                    }

                    reportData = Convert.ToString(regDataDetail);

                    // Remove cuts from the final separator to the end, which drops only the comma
                    // added after the last row; an empty page skips this.
                    if (!string.IsNullOrEmpty(reportData)) // Remove last comma
                        reportData = reportData.Remove(reportData.LastIndexOf(ParadigmStaticValue.ReportRowSeperatorComma));


                    // For example, 11 fetched rows with rowCount 10 report 10, while 7 fetched
                    // rows report 7.
                    int totalCount = moreDataExist ? rowCount : iCount; // No. of records in current page
                    StringBuilder returnData = new StringBuilder();
                    // Status 1 marks success; tags 0 to 5 are each followed by splitand, and tag 6
                    // takes the net total with no separator after it.
                    returnData.Append(ParadigmStaticValue.ResponseTag0); returnData.Append(Convert.ToString(1)); returnData.Append(ParadigmStaticValue.splitand.ToString());
                    returnData.Append(ParadigmStaticValue.ResponseTag1); returnData.Append(ParadigmStaticValue.ReportQuerySucceed); returnData.Append(ParadigmStaticValue.splitand.ToString());
                    returnData.Append(ParadigmStaticValue.ResponseTag2); returnData.Append(totalCount.ToString()); returnData.Append(ParadigmStaticValue.splitand.ToString());
                    returnData.Append(ParadigmStaticValue.ResponseTag3); returnData.Append(reportData); returnData.Append(ParadigmStaticValue.splitand.ToString());
                    returnData.Append(ParadigmStaticValue.ResponseTag4); returnData.Append(startDate.ToString(ParadigmStaticValue.ReportDefaultDateTime)); returnData.Append(ParadigmStaticValue.splitand.ToString());
                    // Next packet index when more data exists, otherwise 0: packet 2 with rowCount
                    // 10 gives 20 / 10 + 1 = 3.
                    returnData.Append(ParadigmStaticValue.ResponseTag5); returnData.Append(moreDataExist ? (totalRowCount / rowCount) + 1 : 0); returnData.Append(ParadigmStaticValue.splitand.ToString());
                    returnData.Append(ParadigmStaticValue.ResponseTag6);

                    // Net-Sales calculation for the current page(rows returned in API response), not for total records. This value neend to be displayed when user scroll down the screen in PAX.
                    // Net-Sales = Sale/Cash amount - Refund/ReversalAmount
                    double netTotalAmount = 0;

                    // An empty page skips the sums, so the net total stays 0.
                    if (totalCount > 0)
                    {
                        // Take(rowCount) leaves out the lookahead row so it is not counted in the
                        // page total.
                        IEnumerable<Usp_AdvanceDetailReportData_Result> transactionItems = reportDetailList.Take(rowCount);
                        // string.Equals here is ordinal and case-sensitive; rows whose type
                        // matches none of the four short texts add to neither sum.
                        IEnumerable<Usp_AdvanceDetailReportData_Result> refundReversal = transactionItems.Where(rv => string.Equals(rv.TransactionType, ParadigmStaticValue.ReversalShortText)
                                                                                                     || string.Equals(rv.TransactionType, ParadigmStaticValue.RefundShortText));
                        double amountReFundReversal = 0;
                        if (refundReversal.Count() > 0) // If Rows exist
                            amountReFundReversal = refundReversal.Sum(x => x.Amount);

                        IEnumerable<Usp_AdvanceDetailReportData_Result> saleCashItem = transactionItems.Where(rv => string.Equals(rv.TransactionType, ParadigmStaticValue.SaleShortText)
                                                                                                    || string.Equals(rv.TransactionType, ParadigmStaticValue.CashShortText));
                        double amountSaleCash = 0;
                        if (saleCashItem.Count() > 0) // If Rows exist
                            amountSaleCash = saleCashItem.Sum(x => x.Amount);

                        // For example, sales of 50.00 and cash of 20.00 with a 5.00 refund give
                        // 65.00; the result is negative when refunds and reversals exceed sales.
                        netTotalAmount = amountSaleCash - amountReFundReversal;
                    }

                    // Uses the same two-decimal format as the row amounts.
                    returnData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, netTotalAmount));

                    jsonReply  = Convert.ToString(returnData);
                }

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception error)
            {
                // Every failure, including a missing key and bad number or date text, is logged
                // and answered with the generic failure message, because an empty text is passed.
                ErrorLogging.LogError(error);
                jsonReply = FormatErrorMesaageData(string.Empty);
            }
            return jsonReply;
        }

        /// <summary>
        /// Builds the failure reply with status 0, the given message or ReportQueryFailed when it
        /// is empty, and an empty tag 2 field; tags 3 to 6 are not written, and the reply ends with
        /// splitand.
        /// </summary>
        public string FormatErrorMesaageData(string messageText)
        {
            string jsonReply=string.Empty;     
            StringBuilder returnData = new StringBuilder();
            returnData.Append(ParadigmStaticValue.ResponseTag0); returnData.Append(Convert.ToString(0)); returnData.Append(ParadigmStaticValue.splitand.ToString());
            returnData.Append(ParadigmStaticValue.ResponseTag1); returnData.Append(string.IsNullOrEmpty(messageText) ? ParadigmStaticValue.ReportQueryFailed : messageText); returnData.Append(ParadigmStaticValue.splitand.ToString());
            returnData.Append(ParadigmStaticValue.ResponseTag2); returnData.Append(string.Empty); returnData.Append(ParadigmStaticValue.splitand.ToString());

            jsonReply = Convert.ToString(returnData);
            return jsonReply;
        }
    }
}
