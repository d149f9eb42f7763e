/*
 * Builds cash-transaction reports and looks up merchant users for the service, reading from a
 * CashServiceContext that each method opens and disposes itself. There are two families of
 * reports: one returns typed response collections, and one (the methods taking a numeric UserId)
 * packs counts and amounts into a single tagged, delimited string built from
 * CashTransactionStaticValue tags and separators. Nearly every method follows the same frame:
 * start a trace entry, query, and end the trace only on success. On any exception, the method
 * dumps and clears the shared GenericHandler.TraceLog, logs the exception and its inner exception,
 * and rethrows it. No state is kept between calls other than that static trace log, so methods can
 * be called in any order.
 */
using log4net;
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace CashService.Business
{
    /// <summary>
    /// Static container with no fields of its own. All cross-call state lives in GenericHandler's
    /// trace log, which every catch block below writes out and then clears.
    /// </summary>
    public static class Report
    {
        /// <summary>
        /// Finds the active user whose UserName matches exactly, runs the usp_GetTotalReport stored
        /// procedure with that user's UserId, and maps each result row to a TotalReportResponse. If
        /// no active user matches, it returns an empty list rather than null.
        /// </summary>
        public static IEnumerable<TotalReportResponse> GetTotalReportData(string UserName)
        {
            string functionName = "GetTotalReportData";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            // The start trace records the method name with a newline payload. The matching end
            // trace is reached only when the try block completes, so a failing call leaves its
            // entries in the shared log for the catch block to write out.
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            IEnumerable<TotalReportResponse> sp_reportdata = Enumerable.Empty<TotalReportResponse>();
            // This list is what the method returns. It stays empty when the user lookup finds
            // nobody.
            List<TotalReportResponse> objReportResponse = new List<TotalReportResponse>();
            try
                {
                // A fresh context is used per call and disposed when the block ends. The results
                // are materialised with ToList inside the block, so the returned list does not
                // depend on the context after disposal.
                using (CashServiceContext context = new CashServiceContext())
                    {
                    
                      // Only active users qualify. FirstOrDefault yields null when none match, and
                      // the first match wins if several active users share the name.
                      var objuser = context.User.Where(x => x.UserName == UserName && x.IsActive).FirstOrDefault();
                    if (!object.Equals(objuser, null))
                    {
                        // The procedure's COUNT, MUNICIPALTAX, STATETAX and TOTAL columns map one
                        // to one onto the response, and the rows keep the order the procedure
                        // returns them in.
                        sp_reportdata = context.usp_GetTotalReport(objuser.UserId).Select(reportdata =>
                          new TotalReportResponse
                        {
                            Count = reportdata.COUNT,
                            MunicipalTax = reportdata.MUNICIPALTAX,
                            StateTax = reportdata.STATETAX,
                            TotalAmount = reportdata.TOTAL,
                            TransactionType = reportdata.TransactionType

                        }).ToList();
                        objReportResponse = sp_reportdata.ToList();
                    }

                }
                GenericHandler.CreateFunctionEndTrace(functionName);

            }

            catch (Exception ex)
                {

                // The accumulated trace is written before it is cleared, so the next call starts
                // with an empty log. The exception and its inner exception are then logged, and
                // the bare throw rethrows with the original stack trace intact.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
                }
            return objReportResponse;
        }



        /// <summary>
        /// Same active-user lookup as GetTotalReportData, but runs usp_GetDetailReport and returns
        /// one DetailReportResponse per row, with SystemTrace and TransactionType passed through as
        /// the procedure returns them. If no active user matches, the result is the empty sequence
        /// set up below.
        /// </summary>
        public static IEnumerable<DetailReportResponse> GetDetailReportData(string UserName)
        {

            string functionName = "GetDetailReportData";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            // Starting from an empty sequence means a missing user produces an empty result
            // instead of null.
            IEnumerable<DetailReportResponse> sp_reportdata = Enumerable.Empty<DetailReportResponse>();

            try
                {
                using (CashServiceContext context = new CashServiceContext())
                    {
                    var objuser = context.User.Where(x => x.UserName == UserName && x.IsActive).FirstOrDefault();
                    if (!object.Equals(objuser, null))
                    {
                        // A null TotalAmount from the procedure is replaced by 0.0, so every
                        // returned row carries a number.
                        sp_reportdata = context.usp_GetDetailReport(objuser.UserId).Select(reportdata =>
                          new DetailReportResponse
                          {
                              SystemTrace = reportdata.SystemTrace,
                              TransactionType = reportdata.TransactionType,
                              TotalAmount = reportdata.TotalAmount==null ? Convert.ToDouble(0.0) : reportdata.TotalAmount

                          }).ToList();
                    }

                }
                GenericHandler.CreateFunctionEndTrace(functionName);

            }

            catch (Exception ex)
                {

                // Same failure handling as the other typed reports: write and clear the shared
                // trace, log the exception and its inner exception, then rethrow.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
                }
            return sp_reportdata;
        }



        /// <summary>
        /// Reports the active user's unsettled transactions (IsSettled false) with no date bound.
        /// It groups them by TransactionType, and each group yields its count and the sum of Total.
        /// The grouping runs inside the query, so the result has one row per transaction type
        /// present, and it is empty when there are no unsettled rows.
        /// </summary>
        public static IEnumerable<SettlementReportResponse> GetSettlementReport(string UserName)
        {
            string functionName = "GetSettlementReport";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            IEnumerable<SettlementReportResponse> sp_reportdata = Enumerable.Empty<SettlementReportResponse>();
            try
            {
                using (CashServiceContext context = new CashServiceContext())
                {
                    var user = context.User.Where(x => x.UserName == UserName && x.IsActive).FirstOrDefault();
                    // The raw TransactionType is used as the group key, so the types appear
                    // exactly as stored, not mapped to display labels.
                    sp_reportdata = context.TransactionInfo.Where(x => x.IsSettled == false && x.UserId == user.UserId)
                            .GroupBy(x => x.TransactionType)
                            .Select(g => new SettlementReportResponse
                            {
                                TransactionType =  g.Key,   
                                Count = g.Count(),
                                Total = g.Sum(x => x.Total)
                            }).ToList();

                    
                }
                GenericHandler.CreateFunctionEndTrace(functionName);

            }

            catch (Exception ex)
            {

                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return sp_reportdata;
        }
        /// <summary>
        /// Totals per transaction type for a date window, followed by an appended GrandTotal row
        /// that nets cash sales against refunds and reversals. The user must be active and
        /// registered with a CLOVER or DEJAVOO device, and only transactions flagged IsClover are
        /// counted.
        /// </summary>
        public static IEnumerable<TotalReportResponse> GetAdvanceTotalReport(string UserName, string StartDate, string EndDate)
        {
            string functionName = "GetAdvanceTotalReport";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            List<TotalReportResponse> objReportResponse = new List<TotalReportResponse>();
            // Ienum is returned only after the GrandTotal row has been added, so a successful call
            // always yields the per-type rows plus exactly one GrandTotal row.
            IEnumerable< TotalReportResponse> Ienum = Enumerable.Empty<TotalReportResponse>();
            try
            {
                // Both bounds must match "yyyy-MM-dd HH:mm" exactly under the invariant culture. A
                // value with seconds or other separators throws FormatException, which the catch
                // logs and rethrows.
                DateTime _startDate = DateTime.ParseExact(StartDate, "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                DateTime _endDate = DateTime.ParseExact(EndDate, "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                using (CashServiceContext context = new CashServiceContext())
                {
                    // DeviceType is upper-cased and trimmed before comparing, so stored values
                    // like "clover " still match. Users on any other device type are not found.
                    var objuser = context.User.Where(x => x.UserName == UserName && x.IsActive && (x.DeviceType.ToUpper().Trim() == "CLOVER" || x.DeviceType.ToUpper().Trim() == "DEJAVOO")).FirstOrDefault();

                    // Both bounds are inclusive but only to the minute. An EndDate ending in 23:59
                    // leaves out a transaction stamped 23:59:30, because that is later than
                    // 23:59:00. SalesTax is reported as StateTax, and the sums are done per type
                    // in the query.
                    objReportResponse = context.TransactionInfo.Where(x => x.UserId == objuser.UserId && x.TransactionDateTime <= _endDate && x.TransactionDateTime >= _startDate && x.IsClover == true)
                            .GroupBy(x => new { TransactionType = x.TransactionType})
                            .Select(g => new TotalReportResponse
                            {
                                Count = g.Count(),
                                MunicipalTax = g.Sum(x => x.MuncipalTax),
                                StateTax = g.Sum(x => x.SalesTax),
                                ReducedStateTax = g.Sum(x => x.ReducedStateTax),
                                TotalAmount = g.Sum(x => x.Total),
                                TransactionType = (g.Key.TransactionType)

                            }).ToList();
                    // A summary row, filled from the per-type rows already fetched, so no second
                    // database query is made.
                    var RefundReversalresponse = new TotalReportResponse();

                    // Refund and reversal totals are summed together because both are subtracted
                    // from cash sales further down. Sum over nullable values skips nulls and gives
                    // 0 when no row matches.
                    double? TotalAmount = objReportResponse.Where(y=>y.TransactionType== MessageType.CashRefundRequest.ToString() || y.TransactionType == MessageType.CashReversalRequest.ToString()).Sum(x=>x.TotalAmount);
                    double? TotalAmountCashSale = objReportResponse.Where(y => y.TransactionType == MessageType.Cash.ToString()).Sum(x => x.TotalAmount);

                    double? StateTax= objReportResponse.Where(y => y.TransactionType == MessageType.CashRefundRequest.ToString() || y.TransactionType == MessageType.CashReversalRequest.ToString()).Sum(x => x.StateTax);
                    double? StateTaxsell = objReportResponse.Where(y => y.TransactionType == MessageType.Cash.ToString()).Sum(x => x.StateTax);

                    double? MuncipalTax = objReportResponse.Where(y => y.TransactionType == MessageType.CashRefundRequest.ToString() || y.TransactionType == MessageType.CashReversalRequest.ToString()).Sum(x => x.MunicipalTax);
                    double? MuncipalTaxsell = objReportResponse.Where(y => y.TransactionType == MessageType.Cash.ToString()).Sum(x => x.MunicipalTax);

                    // ReducedStateTax is kept as decimal, while the other amounts are doubles,
                    // matching the types on TotalReportResponse.
                    decimal? ReducedStateTax = objReportResponse.Where(y => y.TransactionType == MessageType.CashRefundRequest.ToString() || y.TransactionType == MessageType.CashReversalRequest.ToString()).Sum(x => x.ReducedStateTax);
                    decimal? ReducedStateTaxsell = objReportResponse.Where(y => y.TransactionType == MessageType.Cash.ToString()).Sum(x => x.ReducedStateTax);
                    // The GrandTotal Count is 1 whenever any per-type row exists and 0 otherwise.
                    // It is not the number of transactions.
                    if (objReportResponse.Count > 0)
                    {
                        RefundReversalresponse.Count = 1;
                    }
                    else
                    {
                        RefundReversalresponse.Count = 0;
                    }
                    // Each field is the Cash figure minus the refund-plus-reversal figure. For
                    // example, Cash 100.00, refund 20.00 and reversal 5.00 give 75.00. Transaction
                    // types other than these three do not enter the GrandTotal.
                    RefundReversalresponse.MunicipalTax = MuncipalTaxsell - MuncipalTax;
                    RefundReversalresponse.StateTax = StateTaxsell - StateTax;
                    RefundReversalresponse.ReducedStateTax = ReducedStateTaxsell-ReducedStateTax;
                    RefundReversalresponse.TotalAmount = TotalAmountCashSale-TotalAmount;
                    // The literal "GrandTotal" marks the summary row for consumers. It is added
                    // last, so it always follows the per-type rows.
                    RefundReversalresponse.TransactionType = "GrandTotal";
                    objReportResponse.Add(RefundReversalresponse);
                    Ienum = objReportResponse;
                }
                GenericHandler.CreateFunctionEndTrace(functionName);

            }

            catch (Exception ex)
            {

                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return Ienum;
        }
        /// <summary>
        /// Same user and window rules as GetAdvanceTotalReport, but returns one row per transaction
        /// instead of groups. Stored type names are relabelled as "Sale", "Refund" or "Reversal",
        /// and any other type becomes "None".
        /// </summary>
        public static IEnumerable<DetailReportResponse> GetAdvanceDetailReport(string UserName, string StartDate, string EndDate)
        {
            string functionName = "GetAdvanceDetailReport";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            IEnumerable<DetailReportResponse> sp_reportdata = Enumerable.Empty<DetailReportResponse>();
            try
            {
                // Same exact "yyyy-MM-dd HH:mm" invariant parse as the total report. Unparseable
                // input throws before any database work is done.
                DateTime _startDate = DateTime.ParseExact(StartDate, "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                DateTime _endDate = DateTime.ParseExact(EndDate, "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                using (CashServiceContext context = new CashServiceContext())
                {
                    var objuser = context.User.Where(x => x.UserName == UserName && x.IsActive && (x.DeviceType.ToUpper().Trim() == "CLOVER" || x.DeviceType.ToUpper().Trim() == "DEJAVOO")).FirstOrDefault();
                    // The IsClover filter and inclusive window match GetAdvanceTotalReport, so the
                    // detail rows add up to the same set of transactions that report groups.
                    sp_reportdata = context.TransactionInfo.Where(x => x.UserId == objuser.UserId && x.TransactionDateTime <= _endDate && x.TransactionDateTime >= _startDate && x.IsClover == true)
                            .Select(x => new DetailReportResponse
                            {
                                SystemTrace = x.SystemTrace,
                                TransactionType = x.TransactionType.Equals(MessageType.Cash.ToString()) ? "Sale" : x.TransactionType.Equals(MessageType.CashRefundRequest.ToString()) ? "Refund" : x.TransactionType.Equals(MessageType.CashReversalRequest.ToString()) ? "Reversal" : "None",
                                TotalAmount = x.Total
                            }).ToList();
               }
                GenericHandler.CreateFunctionEndTrace(functionName);

            }

            catch (Exception ex)
            {

                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return sp_reportdata;
        }


        /// <summary>
        /// Builds the device-style total report for a UserId taken as given, with no active-user
        /// check. It runs usp_GetTotalReportIxdara and encodes the rows, the row count, the net
        /// amount and three tax totals into one tagged string.
        /// </summary>
        public static string GetTotalReportDataIxdara(int UserId)
        {

            string methodName = "GetTotalReportDataIxdara";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sb.ToString());
            string response = string.Empty;
            try
            {
                using (CashServiceContext sp_shcontext = new CashServiceContext())
                {
                    // Cash maps to SaleShortText and CashRefundRequest to RefundShortText. Every
                    // other type, not only reversals, is labelled ReversalShortText and is
                    // therefore subtracted in the net amount.
                    var ReportData = sp_shcontext.usp_GetTotalReportIxdara(UserId).Select(reportdata =>
                          new
                          {
                              Count = reportdata.COUNT,
                              MunicipalTax = reportdata.MUNICIPALTAX,
                              StateTax = reportdata.STATETAX,
                              TotalAmount = reportdata.TOTAL,
                              ServiceTax = reportdata.ServiceTax,
                              TransactionType = reportdata.TransactionType == MessageType.Cash.ToString() ? CashTransactionStaticValue.SaleShortText : reportdata.TransactionType == MessageType.CashRefundRequest.ToString() ? CashTransactionStaticValue.RefundShortText : CashTransactionStaticValue.ReversalShortText
                          }).ToList();
                    // Each row is written as count, type and total, joined by the column
                    // separator, with a row separator after every row. The total is appended as a
                    // raw double, not formatted to two places.
                    StringBuilder sbReportResponse = new StringBuilder();
                    foreach (var objReportResponse in ReportData)
                    {
                        sbReportResponse.Append(objReportResponse.Count);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        sbReportResponse.Append(objReportResponse.TransactionType);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        sbReportResponse.Append(objReportResponse.TotalAmount);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportRowSeperatorComma);
                    }
                    string strComapnyName = Convert.ToString(sbReportResponse);
                    // Removes only the row separator added after the last row, found with
                    // LastIndexOf. When there are no rows the string is empty and nothing is
                    // removed.
                    if (!string.IsNullOrEmpty(strComapnyName))
                        strComapnyName = strComapnyName.Remove(strComapnyName.LastIndexOf(CashTransactionStaticValue.ReportRowSeperatorComma));
                    // The response is a sequence of tags, each followed by its value and separated
                    // by splitand. ResponseTag0 carries 1 on this path, Tag1 the rows, Tag2 is
                    // empty because this report has no paging, and Tag3 is the row count.
                    StringBuilder sb1 = new StringBuilder();
                    sb1.Append(CashTransactionStaticValue.ResponseTag0);
                    sb1.Append(1);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag1);
                    sb1.Append(strComapnyName);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag2);
                    sb1.Append(string.Empty);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag3);
                    sb1.Append(ReportData.Count().ToString());
                    sb1.Append(CashTransactionStaticValue.splitand);

                    // Net amount is sales minus the sum of refunds and reversals. For example, 100
                    // sale, 20 refund and 5 reversal give 75.00. A null sum counts as zero, and
                    // with no rows the value stays 0.
                    double Amount = 0.0;
                    //check data for each transaction type
                    if (ReportData.Count() > 0)
                    {

                        double? TotalAmount = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.SaleShortText).Sum(x => x.TotalAmount);
                        double? TotalAmountReturn = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.RefundShortText).Sum(x => x.TotalAmount);
                        double? TotalAmountReversal = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.ReversalShortText).Sum(x => x.TotalAmount);
                        Amount = (TotalAmount == null ? 0 : Convert.ToDouble(TotalAmount)) - ((TotalAmountReturn == null ? 0 : Convert.ToDouble(TotalAmountReturn)) + (TotalAmountReversal == null ? 0 : Convert.ToDouble(TotalAmountReversal)));
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag4);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, Amount));
                    sb1.Append(CashTransactionStaticValue.splitand);

                    // State tax is summed across all rows, refunds and reversals included, rather
                    // than netted the way the amount is. The same holds for the municipal and
                    // service tax totals below.
                    double StateTax = 0;
                    if (ReportData.Count() > 0)
                    {
                        double? STTax = ReportData.Sum(x => x.StateTax);
                        StateTax = STTax == null ? 0 : Convert.ToDouble(STTax);
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag5);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, StateTax));
                    sb1.Append(CashTransactionStaticValue.splitand);

                    double MunicipalTax = 0;
                    if (ReportData.Count() > 0)
                    {
                        double? MuncipalTax = ReportData.Sum(x => x.MunicipalTax);
                        MunicipalTax = MuncipalTax == null ? 0 : Convert.ToDouble(MuncipalTax);
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag6);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, MunicipalTax));
                    sb1.Append(CashTransactionStaticValue.splitand);

                    // Service tax is the last field and is not followed by splitand, so the
                    // response ends with its formatted value.
                    double ServiceTax = 0;
                    if (ReportData.Count() > 0)
                    {
                        double? ServieTax = ReportData.Sum(x => x.ServiceTax);
                        ServiceTax = ServieTax == null ? 0 : Convert.ToDouble(ServieTax);
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag7);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, ServiceTax));

                    response = sb1.ToString();

                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {

                StringBuilder sb1 = new StringBuilder();
                sb1.Append(CashTransactionStaticValue.ResponseTag0);
                sb1.Append(0);
                response = sb1.ToString();
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return response;
        }
        /// <summary>
        /// Paged detail report for a UserId, using usp_GetDetailReport directly with no user
        /// lookup. Each call returns one page of up to 10 rows, the next page index (or 0 on the
        /// last page), the page's row count, and a net amount over all rows.
        /// </summary>
        public static string GetDetailReportforIxdara(int UserId, int packetcount)
        {

            string methodName = "GetDetailReportforIxdara";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sb.ToString());
            string response = string.Empty;
            try
            {
                using (CashServiceContext sp_shcontext = new CashServiceContext())
                {
                    // The procedure's "Sale", "Refund" and "Reversal" labels become the short
                    // texts. Any other label passes through unchanged, so it is listed but never
                    // counted in the net amount. A null amount becomes 0 as a decimal.
                    var ReportData = sp_shcontext.usp_GetDetailReport(UserId).Select(reportdata =>
                          new
                          {
                              SystemTrace = reportdata.SystemTrace,
                              TransactionType = reportdata.TransactionType.Equals("Sale")?CashTransactionStaticValue.SaleShortText: reportdata.TransactionType.Equals("Refund") ? CashTransactionStaticValue.RefundShortText : reportdata.TransactionType.Equals("Reversal") ? CashTransactionStaticValue.ReversalShortText:reportdata.TransactionType,
                              TotalAmount = reportdata.TotalAmount == null ? Convert.ToDecimal(0.0) : Convert.ToDecimal(reportdata.TotalAmount),

                          }).ToList();

                    // Pages are 10 rows and zero-based. With 25 rows: page 0 gives rows 0-9 and
                    // next index 1, page 1 gives rows 10-19 and next index 2, and page 2 gives
                    // rows 20-24 and next index 0. The check is strict, so exactly 20 rows on page
                    // 1 also returns 0.
                    int packetdatacount = packetcount * 10;
                    packetcount = ReportData.Count() > packetdatacount + 10 ? packetcount + 1 : 0;
                    // A page index past the end yields an empty page, an empty row field and a
                    // count of 0, but the net amount still covers all rows.
                    var ReportData1 = ReportData.Skip(packetdatacount).Take(10).ToList();
                    StringBuilder sbReportResponse1 = new StringBuilder();
                    foreach (var objReportResponse in ReportData1)
                    {
                        sbReportResponse1.Append(objReportResponse.TransactionType);
                        sbReportResponse1.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        sbReportResponse1.Append(objReportResponse.SystemTrace);
                        sbReportResponse1.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        // The amount is appended as a decimal in its default text form, not
                        // through the two-decimal format used for the net amount.
                        sbReportResponse1.Append(objReportResponse.TotalAmount);
                        sbReportResponse1.Append(CashTransactionStaticValue.ReportRowSeperatorComma);
                    }
                    string strComapnyName = Convert.ToString(sbReportResponse1);
                    if (!string.IsNullOrEmpty(strComapnyName))
                        strComapnyName = strComapnyName.Remove(strComapnyName.LastIndexOf(CashTransactionStaticValue.ReportRowSeperatorComma));

                    StringBuilder sb1 = new StringBuilder();
                    sb1.Append(CashTransactionStaticValue.ResponseTag0);
                    sb1.Append(1);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag1);
                    sb1.Append(strComapnyName);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag2);
                    // Tag2 carries the next page index to request. A value of 0 tells the caller
                    // this was the last page.
                    sb1.Append(packetcount.ToString());
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag3);
                    // Tag3 counts only the rows in this page, while Tag4 below is computed from
                    // every row.
                    sb1.Append(ReportData1.Count().ToString());
                    sb1.Append(CashTransactionStaticValue.splitand);

                    double Amount = 0.0;
                    //check data for each transaction type
                    if (ReportData.Count() > 0)
                    {
                        // Each amount is converted to a nullable double so Sum can be used, and
                        // GetValueOrDefault turns an empty selection into 0.
                        double TotalAmount = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.SaleShortText).Sum(x => (double?)Convert.ToDouble(x.TotalAmount)).GetValueOrDefault();
                        double TotalAmountReturn = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.RefundShortText).Sum(x => (double?)Convert.ToDouble(x.TotalAmount)).GetValueOrDefault();
                        double TotalAmountReversal = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.ReversalShortText).Sum(x => (double?)Convert.ToDouble(x.TotalAmount)).GetValueOrDefault();
                        Amount = TotalAmount - (TotalAmountReturn + TotalAmountReversal);
                    }

                    // The response ends at Tag4. Unlike the total reports, this detail report
                    // carries no tax fields.
                    sb1.Append(CashTransactionStaticValue.ResponseTag4);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, Amount));
                    response = sb1.ToString();
                    GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception ex)
            {
                StringBuilder sb1 = new StringBuilder();
                sb1.Append(CashTransactionStaticValue.ResponseTag0);
                sb1.Append(0);
                response = sb1.ToString();
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return response;
        }
        /// <summary>
        /// Settlement report for the current local day. It covers all transactions of the given
        /// UserId, with no IsSettled filter, grouped by raw TransactionType into count and total,
        /// then encoded like the other device reports and ending at the net amount.
        /// </summary>
        public static string GetSettlementReportIxdaRa(int  UserId)
        {
            string methodName = "GetSettlementReportIxdaRa";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sb.ToString());
            string response = string.Empty;

            try
            {
                using (CashServiceContext context = new CashServiceContext())
                {

                    // The window runs from local midnight to one tick before the next midnight,
                    // which makes it inclusive of the whole day as seen by the server clock.
                    DateTime _startDate = DateTime.Now.Date;
                    DateTime _endDate = DateTime.Now.Date.AddDays(1).AddTicks(-1);

                    // Grouping happens in the query. Each row of ReportData is one transaction
                    // type with its count and summed Total.
                    var ReportData = context.TransactionInfo.Where(x => x.UserId == UserId && x.TransactionDateTime <= _endDate && x.TransactionDateTime >= _startDate)
                            .GroupBy(x => new {  TransactionType = x.TransactionType })
                            .Select(g => new SettlementReportResponse
                            {
                                TransactionType = g.Key.TransactionType,
                                Count = g.Count(),
                                Total = g.Sum(x => x.Total)
                            }).ToList();

                    StringBuilder sbTransResponse = new StringBuilder();
                    foreach (var objTransResponse in ReportData)
                    {
                        sbTransResponse.Append(objTransResponse.Count);
                        sbTransResponse.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        // The type is written raw, not as a short text, and a null or empty type
                        // is written as an empty string. The total is formatted to two decimal
                        // places, unlike the total reports.
                        sbTransResponse.Append(string.IsNullOrEmpty(objTransResponse.TransactionType) ? string.Empty : Convert.ToString(objTransResponse.TransactionType));
                        sbTransResponse.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        sbTransResponse.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, objTransResponse.Total));
                        sbTransResponse.Append(CashTransactionStaticValue.ReportRowSeperatorComma);
                    }
                    string strSettlementReport = Convert.ToString(sbTransResponse);
                    if (!string.IsNullOrEmpty(strSettlementReport))
                        strSettlementReport = strSettlementReport.Remove(strSettlementReport.LastIndexOf(CashTransactionStaticValue.ReportRowSeperatorComma));

                    StringBuilder sb1 = new StringBuilder();
                    sb1.Append(CashTransactionStaticValue.ResponseTag0);
                    sb1.Append(1);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag1);
                    sb1.Append(strSettlementReport);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag2);
                    sb1.Append(string.Empty);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag3);
                    sb1.Append(ReportData.Count().ToString());
                    sb1.Append(CashTransactionStaticValue.splitand);

                    double Amount = 0.0;
                    //check data for each transaction type
                    if (ReportData.Count() > 0)
                    {
                        // Because the types are not relabelled here, the net amount matches on
                        // MessageType names directly. Types other than the three listed are shown
                        // but not netted.
                        double? TotalAmount = ReportData.Where(x => x.TransactionType == MessageType.Cash.ToString()).Sum(x => x.Total);
                        double? TotalAmountReturn = ReportData.Where(x => x.TransactionType == MessageType.CashRefundRequest.ToString()).Sum(x => x.Total);
                        double? TotalAmountReversal = ReportData.Where(x => x.TransactionType == MessageType.CashReversalRequest.ToString()).Sum(x => x.Total);
                        Amount = (TotalAmount == null ? 0 : Convert.ToDouble(TotalAmount)) - ((TotalAmountReturn == null ? 0 : Convert.ToDouble(TotalAmountReturn)) + (TotalAmountReversal == null ? 0 : Convert.ToDouble(TotalAmountReversal)));
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag4);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, Amount));
                    // The response stops after Tag4, so settlement carries no tax tags.
                    response = sb1.ToString();

                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {

                StringBuilder sb1 = new StringBuilder();
                sb1.Append(CashTransactionStaticValue.ResponseTag0);
                sb1.Append(0);
                response = sb1.ToString();
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return response;
        }

        /// <summary>
        /// Total report for an explicit DateTime window with both bounds inclusive. It has no
        /// active-user check and no IsClover filter. Transactions are grouped by type in the query,
        /// producing the same tag layout as GetTotalReportDataIxdara, including the three tax
        /// totals.
        /// </summary>
        public static string AdvanceTotalReportIxdaRa(int UserId, DateTime StartDate, DateTime EndDate)
        {
            string methodName = "AdvanceTotalReportIxdaRa";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sb.ToString());
            string response = string.Empty;
       
            try
            {
                using (CashServiceContext context = new CashServiceContext())
                {

                    // SalesTax is reported as StateTax, and ServiceTax is summed as well. Sums are
                    // computed per raw type before the short-text relabelling.
                    var ReportData = context.TransactionInfo.Where(x => x.UserId == UserId && x.TransactionDateTime <= EndDate && x.TransactionDateTime >= StartDate)
                            .GroupBy(x => new { TransactionType = x.TransactionType })
                            .Select(g => new 
                            {
                                Count = g.Count(),
                                MunicipalTax = g.Sum(x => x.MuncipalTax),
                                StateTax = g.Sum(x => x.SalesTax),
                                TotalAmount = g.Sum(x => x.Total),
                                ServiceTax = g.Sum(x=>x.ServiceTax),
                                TransactionType = g.Key.TransactionType == MessageType.Cash.ToString() ? CashTransactionStaticValue.SaleShortText : g.Key.TransactionType == MessageType.CashRefundRequest.ToString() ? CashTransactionStaticValue.RefundShortText : CashTransactionStaticValue.ReversalShortText
                            }).ToList();

                    StringBuilder sbReportResponse = new StringBuilder();
                    foreach (var objReportResponse in ReportData)
                    {
                        sbReportResponse.Append(objReportResponse.Count);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        sbReportResponse.Append(objReportResponse.TransactionType);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        sbReportResponse.Append(objReportResponse.TotalAmount);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportRowSeperatorComma);
                    }
                    string strComapnyName = Convert.ToString(sbReportResponse);
                    if (!string.IsNullOrEmpty(strComapnyName))
                        strComapnyName = strComapnyName.Remove(strComapnyName.LastIndexOf(CashTransactionStaticValue.ReportRowSeperatorComma));

                    StringBuilder sb1 = new StringBuilder();
                    sb1.Append(CashTransactionStaticValue.ResponseTag0);
                    sb1.Append(1);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag1);
                    sb1.Append(strComapnyName);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag2);
                    sb1.Append(string.Empty);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag3);
                    sb1.Append(ReportData.Count().ToString());
                    sb1.Append(CashTransactionStaticValue.splitand);
                    // Net amount uses the relabelled types, as in GetTotalReportDataIxdara. For
                    // example, a 50 sale and a 10 reversal give 40.00.
                    double Amount = 0.0;
                    //check data for each transaction type
                    if (ReportData.Count() > 0)
                    {
                        double? TotalAmount = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.SaleShortText).Sum(x => x.TotalAmount);
                        double? TotalAmountReturn = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.RefundShortText).Sum(x => x.TotalAmount);
                        double? TotalAmountReversal = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.ReversalShortText).Sum(x => x.TotalAmount);
                        Amount = (TotalAmount == null ? 0 : Convert.ToDouble(TotalAmount)) - ((TotalAmountReturn == null ? 0 : Convert.ToDouble(TotalAmountReturn)) + (TotalAmountReversal == null ? 0 : Convert.ToDouble(TotalAmountReversal)));
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag4);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, Amount));
                    sb1.Append(CashTransactionStaticValue.splitand);

                    // Tax totals again include every group, not sales minus refunds.
                    double StateTax = 0;
                    if (ReportData.Count() > 0)
                    {
                        double? STTax = ReportData.Sum(x => x.StateTax);
                        StateTax = STTax == null ? 0 : Convert.ToDouble(STTax);
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag5);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, StateTax));
                    sb1.Append(CashTransactionStaticValue.splitand);

                    double MunicipalTax = 0;
                    if (ReportData.Count() > 0)
                    {
                        double? MuncipalTax = ReportData.Sum(x => x.MunicipalTax);
                        MunicipalTax = MuncipalTax == null ? 0 : Convert.ToDouble(MuncipalTax);
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag6);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, MunicipalTax));
                    sb1.Append(CashTransactionStaticValue.splitand);

                    double ServiceTax = 0;
                    if (ReportData.Count() > 0)
                    {
                        double? ServieTax = ReportData.Sum(x => x.ServiceTax);
                        ServiceTax = ServieTax == null ? 0 : Convert.ToDouble(ServieTax);
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag7);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, ServiceTax));

                    response = sb1.ToString();

                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                StringBuilder sb1 = new StringBuilder();
                sb1.Append(CashTransactionStaticValue.ResponseTag0);
                sb1.Append(0);
                response = sb1.ToString();
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return response;
        }
        /// <summary>
        /// Paged per-transaction report for an explicit inclusive window, with no IsClover filter.
        /// It pages in blocks of 10 exactly like GetDetailReportforIxdara and reports the next page
        /// index in Tag2 (0 on the last page).
        /// </summary>
        public static string GetAdvanceDetailReportIxdaRa(int UserId, DateTime StartDate, DateTime EndDate, int packetcount)
        {
            string methodName = "GetAdvanceDetailReportIxdaRa";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sb.ToString());
            string response = string.Empty;
            try
            {
                using (CashServiceContext context = new CashServiceContext())
                {
                    // Types other than the three MessageType names become "None". Those rows are
                    // listed in pages but left out of the net amount.
                    var ReportData = context.TransactionInfo.Where(x => x.UserId == UserId && x.TransactionDateTime <= EndDate && x.TransactionDateTime >= StartDate)
                        .Select(x => new DetailReportResponse
                        {
                            SystemTrace = x.SystemTrace,
                            TransactionType = x.TransactionType.Equals(MessageType.Cash.ToString()) ? CashTransactionStaticValue.SaleShortText : x.TransactionType.Equals(MessageType.CashRefundRequest.ToString()) ? CashTransactionStaticValue.RefundShortText : x.TransactionType.Equals(MessageType.CashReversalRequest.ToString()) ? CashTransactionStaticValue.ReversalShortText : "None",
                            TotalAmount = x.Total
                        }).ToList();

                    // Same paging rule: the page start is the index times 10, and the next index
                    // is returned only while rows remain beyond this page. For example, 11 rows on
                    // page 0 give next index 1.
                    int packetdatacount = packetcount * 10;
                    packetcount = ReportData.Count() > packetdatacount + 10 ? packetcount + 1 : 0;
                    var ReportData1 = ReportData.Skip(packetdatacount).Take(10).ToList();
                    StringBuilder sbReportResponse = new StringBuilder();
                    foreach (var objReportResponse in ReportData1)
                    {
                        sbReportResponse.Append(objReportResponse.TransactionType);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        sbReportResponse.Append(objReportResponse.SystemTrace);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportColumnSeperatorPipe);
                        sbReportResponse.Append(objReportResponse.TotalAmount);
                        sbReportResponse.Append(CashTransactionStaticValue.ReportRowSeperatorComma);
                    }
                    string strComapnyName = Convert.ToString(sbReportResponse);
                    if (!string.IsNullOrEmpty(strComapnyName))
                        strComapnyName = strComapnyName.Remove(strComapnyName.LastIndexOf(CashTransactionStaticValue.ReportRowSeperatorComma));

                    StringBuilder sb1 = new StringBuilder();
                    sb1.Append(CashTransactionStaticValue.ResponseTag0);
                    sb1.Append(1);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag1);
                    sb1.Append(strComapnyName);
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag2);
                    sb1.Append(packetcount.ToString());
                    sb1.Append(CashTransactionStaticValue.splitand);
                    sb1.Append(CashTransactionStaticValue.ResponseTag3);
                    sb1.Append(ReportData1.Count().ToString());
                    sb1.Append(CashTransactionStaticValue.splitand);

                    double Amount = 0.0;
                    //check data for each transaction type
                    if (ReportData.Count() > 0)
                    {
                        // Select followed by Sum over nullable doubles skips null totals, and
                        // GetValueOrDefault gives 0 when no row has that type.
                        double TotalAmount = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.SaleShortText).Select(x => x.TotalAmount).Sum().GetValueOrDefault();
                        double TotalAmountReturn = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.RefundShortText).Select(x => x.TotalAmount).Sum().GetValueOrDefault();
                        double TotalAmountReversal = ReportData.Where(x => x.TransactionType == CashTransactionStaticValue.ReversalShortText).Select(x => x.TotalAmount).Sum().GetValueOrDefault();
                        Amount = TotalAmount - (TotalAmountReturn + TotalAmountReversal);
                    }
                    sb1.Append(CashTransactionStaticValue.ResponseTag4);
                    sb1.Append(string.Format(CashTransactionStaticValue.FormatString2DecimalPlace, Amount));
                    response = sb1.ToString();
                    // The end trace runs inside the using block, before the context is disposed,
                    // and only on success.
                    GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception ex)
            {

                StringBuilder sb1 = new StringBuilder();
                sb1.Append(CashTransactionStaticValue.ResponseTag0);
                sb1.Append(0);
                response = sb1.ToString();
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return response;
        }

        /// <summary>
        /// Parses a month/day/two-digit-year date and an hours:minutes time into a DateTime, with
        /// seconds set to 0. Surrounding whitespace is trimmed, and any further parts after the
        /// expected ones are ignored.
        /// </summary>
        public static DateTime formatdate(String Date, String Time)
        {
            string strdate = string.Empty;
            DateTime date = DateTime.Now;

            Date = Date.Trim();
            Time = Time.Trim();
            // The date is split on '/' into month, day and year, and the time on ':' into hours
            // and minutes. Fewer parts cause an index error.
            string[] dt = Date.Split('/');
            string[] th = Time.Split(':');

            int mm = Convert.ToInt32(dt[0]);
            int dd = Convert.ToInt32(dt[1]);
            // The year is 2000 plus the third part, so two-digit years fall in 2000 to 2099.
            int yy = 2000 + Convert.ToInt32(dt[2]);
            int hh = Convert.ToInt32(th[0]);
            int mmI = Convert.ToInt32(th[1]);

            try
            {
                // Non-numeric parts have already failed in Convert.ToInt32. Here, an impossible
                // month, day, hour or minute throws ArgumentOutOfRangeException, and the catch
                // rethrows it unchanged.
                date = new DateTime(yy, mm, dd, hh, mmI, 0);
                strdate = Convert.ToString(date);

            }
            catch (Exception)
            {

               throw;
            }

            return date;
        }


        /// <summary>
        /// An active admin, identified by UserName, looks up a CLOVER or DEJAVOO merchant by credit
        /// merchant ID. The result carries the merchant's tax settings, UserId and gateway terminal
        /// ID. Status markers come back in UserName: "NF" means not found, and "Invalid User" means
        /// the caller is not an active admin.
        /// </summary>
        public static MercahntSearch SearchMID(string UserName, string MID)
        {
            string functionName = "SearchMID";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            MercahntSearch response = new MercahntSearch();


            try
            {
                string MIDEnter = MID.Trim();
                // The ID is left-padded with zeros to 15 characters, so "12345" becomes
                // "000000000012345". An empty or all-zero ID pads to fifteen zeros and returns
                // "NF" at once. That early return skips the end trace.
                MID = MID.Trim().PadLeft(15, '0');
                if (MID.Equals("000000000000000"))
                {
                    response.UserName = "NF";
                    return response;
                }
                using (CashServiceContext context = new CashServiceContext())
                {
                    var objuser = context.User.Where(x => x.UserName == UserName && x.IsActive  && x.IsAdmin).FirstOrDefault();
                    if (!object.Equals(objuser, null))
                    {
                        // The padded form is tried first, then the trimmed ID as entered, so
                        // merchants stored without leading zeros are still found.
                        var userdetails = context.User.Where(x => x.CreditMerchantID == MID && (x.DeviceType.ToUpper().Trim() == "CLOVER" || x.DeviceType.ToUpper().Trim() == "DEJAVOO")).FirstOrDefault();
                        if(userdetails==null)
                        {
                            userdetails = context.User.Where(x => x.CreditMerchantID == MIDEnter && (x.DeviceType.ToUpper().Trim() == "CLOVER" || x.DeviceType.ToUpper().Trim() == "DEJAVOO")).FirstOrDefault();
                        }
                        if (!object.Equals(userdetails, null))
                        {
                            response.UserName = userdetails.UserName.ToString();
                            response.ReducedStateTax = userdetails.ReducedStateTax;
                            // MunicipalTaxs and SaleTax are converted to double, and
                            // IsReducedStateTax to bool. ReducedStateTax is copied as is.
                            response.MunicipleTax = Convert.ToDouble(userdetails.MunicipalTaxs);
                            response.StateTax = Convert.ToDouble(userdetails.SaleTax);
                            response.IsReducedStateTax = Convert.ToBoolean(userdetails.IsReducedStateTax);
                            response.UserId = userdetails.UserId;

                            // Get GatewayTID for that user
                            var GatewayTID = context.USP_GetMechantTransactionUserDetails(userdetails.EmailId).ToList();
                            // The gateway terminal comes from the first row marked IspaymentActive
                            // = 1. Otherwise it comes from the first row whose DeviceType is
                            // "Gateway", and if neither exists it is "NA".
                            if (GatewayTID.Where(x => x.IspaymentActive == 1).Count() > 0)
                            {
                                var gateway = GatewayTID.Where(x => x.IspaymentActive == 1).FirstOrDefault();
                                response.GatewayTID = gateway.CreditTerminalID;
                            }
                            else
                            {
                                var gateway = GatewayTID.Where(x => x.DeviceType == "Gateway").FirstOrDefault();
                                if (!object.Equals(gateway, null))
                                {
                                    response.GatewayTID = gateway.CreditTerminalID;
                                }
                                else
                                {
                                    response.GatewayTID = "NA";
                                }
                            }
                             
                        }
                        else
                        {
                            response.UserName = "NF";
                        }
                    }
                    else
                    {
                        response.UserName = "Invalid User";
                    }
             }

                GenericHandler.CreateFunctionEndTrace(functionName);
            }

            catch (Exception ex)
            {

                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns the user whose padded credit merchant ID and terminal ID both match, with every
        /// nullable string field replaced by an empty string. If no user matches, it returns a new
        /// UserDetails whose UserName is "NF".
        /// </summary>
        public static UserDetails GetUserDetails(string MerchantId, string TerminalId)
        {
            string functionName = "GetUserDetails";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            UserDetails response = new UserDetails();


            try
            {
                // The merchant ID is trimmed and padded to 15 zeros, as in SearchMID, but
                // TerminalId is compared exactly as passed, untrimmed.
                MerchantId = MerchantId.Trim().PadLeft(15, '0');
                if (MerchantId.Equals("000000000000000"))
                {
                    response.UserName = "NF";
                    return response;
                }
                using (CashServiceContext context = new CashServiceContext())
                {
                    // The projection runs in the query, so only the first matching row is read.
                    // IsSplitingTax is filled from IsTaxAutoCalculate.
                    var userdetails = context.User.Where(x => x.CreditMerchantID == MerchantId && x.CreditTerminalID == TerminalId).Select(x => new UserDetails
                    {
                        UserId = x.UserId,
                        UserName = x.UserName == null ? "" : x.UserName,
                        MerchantId = x.CreditMerchantID,
                        TerminalID = x.CreditTerminalID,
                        FirstName = x.FirstName == null ? "" :x.FirstName,
                        MiddleName = x.MiddleName == null ? "" : x.MiddleName,
                        LastName = x.LastName == null ?"" : x.LastName,
                        Address = x.Address == null ? "" : x.Address,
                        EmailId = x.EmailId == null ? "" : x.EmailId,
                        CreatedOn = x.CreatedOn,
                        CreatedBy = x.CreatedBy == null ? "" : x.CreatedBy,
                        ModifiedOn = x.ModifiedOn,
                        ModifiedBy = x.ModifiedBy == null ? "" : x.ModifiedBy,
                        MerchantZipCode = x.MerchantZipCode == null ? "" : x.MerchantZipCode,
                        CountryCode = x.CountryCode == null ? "" : x.CountryCode,
                        CurrencyCode = x.CurrencyCode == null ? "" : x.CurrencyCode,
                        SystemTrace = x.SystemTrace,
                        IsAdmin = x.IsAdmin,
                        IsActive = x.IsActive,
                        Password = x.Password == null ? "" : x.Password,
                        SellerID = x.SellerID == null ? "" : x.SellerID,
                        IsTaxesEnables = x.IsTaxesEnables,
                        MunicipalTaxs = x.MunicipalTaxs,
                        SaleTax = x.SaleTax,
                        IsSplitingTax = x.IsTaxAutoCalculate,
                        ServiceTax =x.ServiceTax,
                        IsServiceTax = x.IsServiceTax,
                        SecurityCodeID=x.SecurityCodeID
                        

                    }).FirstOrDefault();
                    if (object.Equals(userdetails, null))
                    {
                        response.UserName = "NF";
                    }
                    else
                    {
                        // On a match, the projected object replaces the empty response rather than
                        // being copied into it.
                        response = userdetails;
                    }
                }
               
                GenericHandler.CreateFunctionEndTrace(functionName);
            }

            catch (Exception ex)
            {

                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return response;
        }      

        /// <summary>
        /// Runs usp_GetTransactionDetailsCash for the given generated ID and returns each row's
        /// UserSystemTrace and UserName. The list is empty when the procedure returns nothing.
        /// </summary>
        public static List<TagRequest> GetTransactionDetails(string clovergeneratedid)
        {
            string functionName = "GetTransactionDetails";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            List<TagRequest> sp_reportdata = new List<TagRequest>();
            try
            {
                using (CashServiceContext context = new CashServiceContext())
                {
                    sp_reportdata = context.usp_GetTransactionDetailsCash(clovergeneratedid).Select(reportdata =>
                       new TagRequest
                       {
                           UserSystemTrace = reportdata.UserSystemTrace,
                           UserName = reportdata.UserName

                       }).ToList();

                }
                GenericHandler.CreateFunctionEndTrace(functionName);

            }

            catch (Exception ex)
            {

                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return sp_reportdata;
        }

        /// <summary>
        /// Runs Usp_GetMerchantTenderSummery for the request's merchant, tender type and date
        /// range, and maps each row to a TenderSummeryResponse.
        /// </summary>
        public static IEnumerable<TenderSummeryResponse> GetMerchantTenderSummery(TenderSummeryRequest objTenderSummeryRequest)
        {
            string functionName = "GetMerchantTenderSummery(TenderSummeryRequest objTenderSummeryRequest)";
            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, sb.ToString());
            IEnumerable<TenderSummeryResponse> listResponse = Enumerable.Empty<TenderSummeryResponse>();
            List<Usp_GetMerchantTenderSummery_Result> objUsp_GetMerchantTenderSummery_Result;
            // Here the try sits inside the using, so the context is disposed after the catch has
            // logged and rethrown.
            using (CashServiceContext context = new CashServiceContext())
            {
                try
                {
                    // ToList materialises the procedure results while the context is open. The
                    // projection that follows is deferred but runs over this in-memory list, so
                    // enumerating the result later does not touch the disposed context.
                    objUsp_GetMerchantTenderSummery_Result = context.Usp_GetMerchantTenderSummery(objTenderSummeryRequest.MerchantId, objTenderSummeryRequest.TenderType, Convert.ToDateTime(objTenderSummeryRequest.FromDate), Convert.ToDateTime(objTenderSummeryRequest.Todate)).ToList();
                    // Without ToList, the Select is re-run on each enumeration of the returned
                    // sequence, creating new response objects each time.
                    listResponse = objUsp_GetMerchantTenderSummery_Result.Select(sumTender =>
                        new TenderSummeryResponse()
                        {
                            MerchantId = sumTender.MerchantId,
                            TenderType = sumTender.TenderType,
                            StateTax = sumTender.StateTax,
                            MuncipalTax = sumTender.MuncipalTax,
                            ReducedStateTax = sumTender.ReducedStateTax,
                            TotalAmount = sumTender.TotalAmount
                        }
                    );
                    GenericHandler.CreateFunctionEndTrace(functionName);
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                    GenericHandler.TraceLog.Clear();
                    ErrorLogging.LogError(ex);
                    ErrorLogging.LogError(ex.InnerException);
                    throw;
                }
                

            }
            return listResponse;
        }
    }
   
}
