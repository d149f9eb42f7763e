/*
 * Builds a paged, pipe-and-comma delimited report of a user's approved credit and referral sales
 * from the last 15 days and wraps it in a tagged response string. Request values set the user, the
 * page size and the page index. The sale query joins transactions to responses with approved codes
 * and drops rows whose auth code is repeated. Rows are then paged in memory: one extra row is
 * fetched to detect a further page. Any failure is logged and turned into an error response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using ParadigmGateway.Utility;


namespace ParadigmGateway.Business
{
    public static partial class TalriVikReport
    {
        /// <summary>
        /// Missing or empty dictionary entries fall back to defaults: user 0, 10 rows, page 0.
        /// Non-numeric values make Convert.ToInt32 throw, which the catch block turns into the
        /// error response.
        /// </summary>
        public static string GetOpenTicketReportData(Dictionary<string, string> requestDataDict)
        {
            string Class = MethodBase.GetCurrentMethod().Name;
            StringBuilder Trace = new StringBuilder("requestDataDict : ");
            Trace.Append(requestDataDict);
            Trace.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(Class, Trace.ToString());

            string response = string.Empty;
            try
            {
                // Command parameters
                var parameters = new { _startDate = DateTime.Now.Date, _userId = 0 };
                // The anonymous type is rebuilt rather than assigned, because anonymous-type
                // properties are read-only; its shape must match the original for the assignment
                // to compile.
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyUserId]))
                    parameters = new { parameters._startDate, _userId = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyUserId]) };

                int ResultCount = 10; // Default result count
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyRowCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyRowCount]))
                    ResultCount = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyRowCount]);

                // Packet count, get counted value from previous result, default is 0.
                int Skip = 0;
                // The packet count is a zero-based page index, so the skip is rows per page times
                // that index. For example, 10 rows and packet 2 give Skip = 20.
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyPacketCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]))
                    Skip = ResultCount * Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]);

                bool isRecordExist = false;

                using (var db = new EMVTalrivik.Entities.EMVTicketParadigmDataContext())
                {
                    // Raised command timeout, because the nested subqueries below run as one
                    // statement over the whole window.
                    db.Database.CommandTimeout = 120;
                    var responseIds = new List<string> { "00", "10", "76" };
                    DateTime endDate = parameters._startDate.AddDays(1);

                    endDate = parameters._startDate.AddDays(1);
                    // After this step the window runs from midnight fifteen days back up to
                    // midnight tomorrow, with both bounds exclusive. A row stamped exactly at the
                    // start midnight is left out.
                    parameters = new { _startDate = parameters._startDate.AddDays(-15), parameters._userId }; // the report covers the last 15 days.

                    // Auth codes used by more than one transaction of the user in the report period.
                    var duplicateAuthCodes = db.TransactionInfo.Where(TInfo3 => TInfo3.TransactionDateTime > parameters._startDate.Date && TInfo3.TransactionDateTime < endDate.Date && TInfo3.AuthCode != null && TInfo3.UserId == parameters._userId)
                                                               .GroupBy(TInfo3 => new { TInfo3.AuthCode })
                                                               .Select(g => new { AuthCodeCount = (long?)g.Count(p => p.AuthCode != null), g.Key.AuthCode })
                                                               .Where(Auths => Auths.AuthCodeCount > 1)
                                                               .Select(Auths => new { Auths.AuthCode });

                    // These are transactions with AcquirerRefData "0" whose auth code belongs to
                    // the duplicate set. This filter itself does not check user or date, so the
                    // set above limits its reach.
                    var exceptionTransactionList = db.TransactionInfo.Where(TInfo2 => TInfo2.AcquirerRefData == "0" && duplicateAuthCodes.Contains(new { TInfo2.AuthCode }))
                                                                     .Select(TInfo2 => new { TInfo2.TransactionID });

                    // The queries stay composed as IQueryable, so these exclusions are sent to the
                    // database inside the join below rather than run separately.
                    var saleTransactions = db.TransactionInfo.Where(TInfo => (TInfo.TransactionType == MessageType.CreditSale.ToString() || TInfo.TransactionType == MessageType.ReferralSale.ToString())
                                                                             && !exceptionTransactionList.Contains(new { TInfo.TransactionID }));

                    var Result = from TInfo in saleTransactions
                                 join TResponse in db.TransactionResponse
                                 on TInfo.TransactionID equals
                                 TResponse.TransactionID
                                 where responseIds.Contains(TResponse.ResponseCode) 
                                       && TInfo.TransactionDateTime > parameters._startDate.Date
                                       && TInfo.TransactionDateTime < endDate.Date && TInfo.UserId == parameters._userId
                                       && TInfo.AuthCode != null
                                 orderby TInfo.TransactionDateTime
                                 select new
                                 {
                                     // Null amounts become 0.00, so each row has a value for both
                                     // formatting and the page total.
                                     SystemTrace = TInfo.SystemTrace,
                                     TransactionType = TInfo.TransactionType,
                                     Amount = (TInfo.TransactionAmount == null)
                                              ? 0.00
                                              : TInfo.TransactionAmount,
                                     AcquirerRefData = TInfo.AcquirerRefData,
                                     TransactionDateTime = TInfo.TransactionDateTime,
                                     InvoiceNumber = TInfo.InvoiceNumber,
                                 };

                    // packet count, last packet's skip value will be greater than my total recordset so we have to overload skip value to
                    // fetch 11 records and display 10 records.
                    var Top11Tran = (Result.Where(x => x.AcquirerRefData == "0").ToList()).Skip(Skip).Take(ResultCount + 1);

                    // Each row is laid out as trace|invoice|date|amount and ends with the row
                    // separator. A trace of 123 becomes "000123", and an empty invoice prints "-".
                    StringBuilder records = new StringBuilder();
                    int recordIterate = 0;
                    foreach (var item in Top11Tran)
                    {
                        recordIterate++;
                        // Reaching row ResultCount + 1 proves at least one more page exists. That
                        // row is not written, and the loop stops.
                        if (recordIterate > ResultCount)
                        {
                            isRecordExist = true;
                            break;
                        }

                        records.Append(Convert.ToString(item.SystemTrace).PadLeft(6, ParadigmStaticValue.Zero)); // if length is less than 6 chars then add zero as prefix.
                        records.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        if (!string.IsNullOrEmpty(item.InvoiceNumber))
                            records.Append(Convert.ToString(item.InvoiceNumber));
                        else
                            records.Append(Convert.ToString("-"));
                        records.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        records.Append(Convert.ToDateTime(item.TransactionDateTime).ToString("MM-dd-yyyy"));
                        records.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        records.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, item.Amount));

                        records.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                    }

                    // With no rows the string is empty and nothing is trimmed. Otherwise the last
                    // row separator is cut off, so rows are only separated, not terminated.
                    string _records = Convert.ToString(records);
                    if (!string.IsNullOrEmpty(_records))
                        _records = _records.Remove(_records.LastIndexOf(ParadigmStaticValue.ReportRowSeperatorComma));

                    // On a full page with more rows the count is ResultCount. Otherwise
                    // recordIterate already equals the number of rows written, because the loop
                    // ran to the end of the sequence.
                    var displayCount = isRecordExist ? ResultCount : recordIterate;


                    StringBuilder result = new StringBuilder();
                    // The response is six tagged fields joined by splitand, in order: status 1,
                    // success text, rows, next-page indicator, row count and amount total.
                    result.Append(ParadigmStaticValue.ResponseTag0);
                    result.Append(Convert.ToString(1));
                    result.Append(ParadigmStaticValue.splitand.ToString());

                    result.Append(ParadigmStaticValue.ResponseTag1);
                    result.Append(ParadigmStaticValue.ReportQuerySucceed);
                    result.Append(ParadigmStaticValue.splitand.ToString());

                    result.Append(ParadigmStaticValue.ResponseTag2);
                    result.Append(_records);
                    result.Append(ParadigmStaticValue.splitand.ToString());

                    result.Append(ParadigmStaticValue.ResponseTag3);
                    // When a further page exists this sends the next packet index. With Skip = 20
                    // and 10 rows that is 3. It sends 0 when this is the last page.
                    result.Append(isRecordExist ? (Skip / ResultCount) + 1 : 0);
                    result.Append(ParadigmStaticValue.splitand.ToString());

                    result.Append(ParadigmStaticValue.ResponseTag4);
                    result.Append(displayCount.ToString());
                    result.Append(ParadigmStaticValue.splitand.ToString());

                    result.Append(ParadigmStaticValue.ResponseTag5);
                    // Top11Tran is deferred over the materialized list, so Sum re-runs Skip/Take
                    // on that list without another database query. The nullable sum defaults to
                    // zero when there are no rows.
                    var sum = Top11Tran.Sum(x => x.Amount);
                    var totalAmount = sum.GetValueOrDefault();
                    result.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, totalAmount));
                    response = Convert.ToString(result);
                }
                // The end trace is only written on success. The catch path skips it and logs the
                // error instead.
                GenericHandler.CreateFunctionEndTrace(Class);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Return error message before exit.
                response = FormatErrorMesaageData(string.Empty);
            }
            return response;
        }

    }
}
