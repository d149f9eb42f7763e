/*
 * Builds a per-card-issuer totals report for one user and returns it as a single tagged, delimited
 * string. GetTotalReportData reads the user id and paging values from the request dictionary, then
 * reads and advances the user's stored report timestamp in LastBatchTotalUpdateDetail to set the
 * time window. It calls the stored procedure usp_totalReportDataRetail for that window and maps
 * each returned row to an issuer label, a Sale, Refund or Reversal category and its amounts. It
 * then groups the rows by issuer into pipe-separated report rows, followed by grand totals written
 * under numbered ResponseTag fields. On any exception the error is logged and the string built by
 * FormatErrorMesaageData is returned instead.
 */
using EMVRetail.Entities;
using PelbeTo.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;


namespace PelbeTo.Business
{
    public partial class Reports
    {
        /// <summary>
        /// Get Total Report Data
        /// </summary>
        /// <param name="requestDataDict"></param>
        public string GetTotalReportData(Dictionary<string, string> requestDataDict)
        {
            // The method name is taken by reflection for the start and end trace entries, so
            // renaming the method renames its traces.
            string functionName = MethodBase.GetCurrentMethod().Name;

            StringBuilder traceContent = new StringBuilder("requestDataDict : ");
            traceContent.Append(Convert.ToString(requestDataDict));
            traceContent.Append(Environment.NewLine);

            // The matching end trace is written only when the try block completes; on an exception
            // the catch block logs the error instead.
            GenericHandler.CreateFunctionStartTrace(functionName, traceContent.ToString());

            string responseData = string.Empty;

            try
            {
                // lastTimeZeroSeedHours is the window end (now), and queryByTime is the window
                // start. The start defaults to 24 hours earlier and keeps that default only for a
                // user with no stored timestamp. For example, a call at 10:00 today with no stored
                // row covers 10:00 yesterday to 10:00 today.
                System.DateTime lastTimeZeroSeedHours = DateTime.Now, queryByTime = lastTimeZeroSeedHours.AddHours(-24);
                // A missing or empty user id leaves 0 and queries as user 0. A non-numeric value
                // makes Convert.ToInt32 throw, which is caught below and turned into the failure
                // response.
                int _userId = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyUserId]))
                    _userId = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyUserId]);

                int pageSize = 10;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyRowCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyRowCount]))
                    pageSize = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyRowCount]);
                // The packet count is scaled into a row offset, so a row count of 10 and a packet
                // count of 3 give 30. A non-numeric value throws and ends in the failure response.
                int queryPage = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyPacketCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]))
                    queryPage = pageSize * Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]);

                bool isNextPage = false;

                // Everything from the timestamp update to building the response runs inside this
                // context, which is disposed when the block ends.
                using (EMVRetailParadigmDataContext dbEmvRetailParadigm = new EMVRetailParadigmDataContext())
                {
                    // This is a deferred query, so Count() and each FirstOrDefault() call below
                    // run it against the database separately.
                    var lastUpdatedBatchTotal = dbEmvRetailParadigm.LastBatchTotalUpdateDetail.Where(dbLastBatchTotalUpdateDetail => dbLastBatchTotalUpdateDetail.UserID == _userId);
                    if (lastUpdatedBatchTotal.Count() > 0)
                    {
                        // The user's stored timestamp, the end of the previous report window,
                        // becomes the start of this window.
                        queryByTime = Convert.ToDateTime(lastUpdatedBatchTotal.FirstOrDefault().LastUpdatedBatchTotal);
                        // The stored timestamp is moved to this window's end so that the next call
                        // starts where this one stops. The entity is tracked by the context, so
                        // this assignment is written by SaveChanges below.
                        lastUpdatedBatchTotal.FirstOrDefault().LastUpdatedBatchTotal = lastTimeZeroSeedHours;
                    }
                    else
                    {
                        // On a user's first request a row is inserted, stamped with the current
                        // time, and the window keeps its default 24-hour start.
                        LastBatchTotalUpdateDetail dbLastBatchTotalUpdateDetail = new LastBatchTotalUpdateDetail();
                        dbLastBatchTotalUpdateDetail.UserID = _userId;
                        dbLastBatchTotalUpdateDetail.LastUpdatedBatchTotal = DateTime.Now;
                        dbEmvRetailParadigm.LastBatchTotalUpdateDetail.Add(dbLastBatchTotalUpdateDetail);

                    }
                    // The timestamp is saved before the report query runs, so if anything below
                    // throws, the window has still advanced for the next call.
                    dbEmvRetailParadigm.SaveChanges();

                    // These three transaction-type codes are joined into one comma-separated
                    // argument for the stored procedure.
                    List<string> uspTransactionType = new List<string>()
                    {
                        "00",
                        "10",
                        "76"
                    };

                    var uspTransactionTypes = string.Join(",", uspTransactionType);

                    // ToList() runs the stored procedure and buffers its rows, so the Select
                    // projection and all later filtering and summing run in memory over this one
                    // result set.
                    var TotalReportData = dbEmvRetailParadigm.usp_totalReportDataRetail(_userId, true, queryByTime, lastTimeZeroSeedHours, uspTransactionTypes).ToList()
                        .Select(TRD =>
                        {
                            string cardIssuerName;

                            // A Debit payment mode collapses to one "DEBIT" label whatever the
                            // issuer. A Credit row whose issuer is "None" becomes "Credit". Any
                            // other row keeps the issuer value exactly as the procedure returns
                            // it.
                            if (TRD.PaymentMode == "Debit")
                            {
                                cardIssuerName = "DEBIT";
                            }
                            else if (TRD.PaymentMode == "Credit" && TRD.CardIssuer == "None")
                            {
                                cardIssuerName = "Credit";
                            }
                            else
                            {
                                cardIssuerName = TRD.CardIssuer;
                            }
                            string transactionType;
                            // A null TransactionType falls into the none category, so that row is
                            // counted in no sale, refund or reversal column. It still adds to its
                            // issuer's cashback total.
                            if (!object.Equals(TRD.TransactionType, null))
                            {
                                // Matching trims the value and ignores case, comparing it with the
                                // MessageType enum member names; for example " debitsale " is
                                // treated as a sale. These ten types, cash included, are all
                                // counted as sales.
                                if (TRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditSale.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditInitialInstallment.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditInitialRecurring.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditBillRecurring.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditCashback.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.ReferralSale.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.DebitSale.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.DebitCashBack.ToString().ToLower()) ||
                                    TRD.TransactionType.Trim().ToLower().Equals(MessageType.Cash.ToString().ToLower()))
                                {
                                    transactionType = ParadigmStaticValue.SaleShortText;
                                }
                                else if (TRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditRefundRequest.ToString().ToLower()) ||
                                         TRD.TransactionType.Trim().ToLower().Equals(MessageType.DebitrefundRequest.ToString().ToLower()) ||
                                         TRD.TransactionType.Trim().ToLower().Equals(MessageType.CashRefundRequest.ToString().ToLower()))
                                {
                                    transactionType = ParadigmStaticValue.RefundShortText;
                                }
                                else if (TRD.TransactionType.Trim().ToLower().Equals(MessageType.CreditReversalRequest.ToString().ToLower()) ||
                                         TRD.TransactionType.Trim().ToLower().Equals(MessageType.DebitReversalRequest.ToString().ToLower()) ||
                                         TRD.TransactionType.Trim().ToLower().Equals(MessageType.CashReversalRequest.ToString().ToLower()))
                                {
                                    transactionType = ParadigmStaticValue.ReversalShortText;
                                }

                                else if (TRD.TransactionType.Trim().ToLower().Equals(MessageType.Cash.ToString().ToLower()))
                                {
                                    transactionType = ParadigmStaticValue.CashShortText;
                                }
                                else
                                {
                                    // Any type not listed above is put in the none category and is
                                    // left out of every category total.
                                    transactionType = ParadigmStaticValue.ReportNullDataNone;
                                }
                            }
                            else
                            {
                                transactionType = ParadigmStaticValue.ReportNullDataNone;
                            }

                            // The sale amount is AmountOfTransaction when present. A cash row
                            // without it falls back to Total, so a cash row with no amount and a
                            // Total of 12.50 gives 12.50. Any other row gets 0.
                            double salesAmount;
                            if (TRD.AmountOfTransaction.HasValue)
                            {
                                salesAmount = TRD.AmountOfTransaction.Value;
                            }
                            else if (!string.IsNullOrEmpty(TRD.TransactionType) && TRD.TransactionType.ToLower().Trim().Equals(MessageType.Cash.ToString().ToLower().Trim()))
                            {
                                salesAmount = TRD.Total.Value;
                            }
                            else
                            {
                                salesAmount = 0;
                            }

                            // SalesTax, MuncipalTax and Total are read with .Value, so each row
                            // must carry them. A null one throws InvalidOperationException, and
                            // the whole call then returns the failure response.
                            return new
                            {
                                CardIssuerName = cardIssuerName,
                                TransactionType = transactionType,
                                SalesAmount = salesAmount,
                                SalesTax = TRD.SalesTax.Value,
                                MuncipalTax = TRD.MuncipalTax.Value,
                                CashBack = TRD.AdditionalAmount,
                                SubTotal = TRD.Total.Value,
                                ServiceTax = TRD.ServiceTax,
                                ReducedStateTax = TRD.ReducedStateTax,
                                FoodTransactionAmount = TRD.FoodTransactionAmount,
                            };
                        }).ToList();

                    // Produces the distinct issuer labels in the order each first appears in the
                    // rows; each label becomes one report row.
                    var groupByCardIssuerName = TotalReportData.GroupBy(x => x.CardIssuerName).Select(group => group.FirstOrDefault()).Select(x => x.CardIssuerName).ToList();

                    StringBuilder rowResultData = new StringBuilder();
                    int _RecordsCount = 0;
                    double GrndTotalSaleAmount = 0;
                    double GrndTotalSalesTax = 0;
                    double GrndTotalMunicipalTax = 0;
                    double GrndTotalCashBack = 0;
                    double GrndTotalServiceTax = 0;
                    Decimal GrndTotalReducedStateTax = 0;
                    double GrndTotalSaleNetAmount = 0;
                    double GrndTotalReverseNetAmount = 0;
                    double GrndTotalRefundNetAmount = 0;
                    Decimal GrndTotalNetAmount = 0;
                    // _RecordsCount counts the issuer rows and is later reported as the record
                    // total.
                    foreach (var carditem in groupByCardIssuerName)
                    {
                        _RecordsCount++;
                        // These three lists are used only for the per-category row counts in
                        // columns two to four.
                        var SalesTotalNumber = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).ToList();
                        var ReversalTotalNumber = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.ReversalShortText).ToList();
                        var RefundTotalNumber = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.RefundShortText).ToList();


                        // Sales are summed from SalesAmount, while reversals and refunds are
                        // summed from SubTotal (the row's Total).
                        double Totalsaleamount = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (double)x.SalesAmount);
                        double TotalReversalAmount = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.ReversalShortText).Sum(x => (double)x.SubTotal);
                        double TotalRefundAmount = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.RefundShortText).Sum(x => (double)x.SubTotal);
                        // Cashback is summed over all of the issuer's rows, whatever their
                        // category, the none category included.
                        double CashBackAmount = TotalReportData.Where(x => x.CardIssuerName == carditem).Sum(x => (double)x.CashBack);
                        double Totalsalestax = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (double)x.SalesTax);

                        // Tax on reversals and refunds is pooled so that it can be subtracted from
                        // sale tax. For example, 5.00 of sale tax and 1.00 of refund tax give 4.00
                        // in the row.
                        double Totalsalestaxminusrefundtax = TotalReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (double)x.SalesTax);
                        double Totalmunicipaltax = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (double)x.MuncipalTax);
                        double TotalmunicipaltaxminusRefundtax = TotalReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (double)x.MuncipalTax);
                        double Totalservicetax = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.ServiceTax ?? 0);
                        double TotalServicetaxminusRefundtax = TotalReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => x.ServiceTax ?? 0);

                        // The net figure for the row is sales minus reversals minus refunds. For
                        // example, 100 of sales, 10 of reversals and 5 of refunds give 85.
                        var SaleNetTotal = Totalsaleamount - TotalReversalAmount - TotalRefundAmount;

                        // The grand tax totals leave out any issuer labelled "cash" (ignoring
                        // case) and the issuer that exactly matches the AX name. The per-issuer
                        // row columns still show these two issuers' own figures.
                        GrndTotalSalesTax += !carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString()) ? Totalsalestax - Totalsalestaxminusrefundtax : 0;
                        GrndTotalMunicipalTax += !carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString()) ? Totalmunicipaltax - TotalmunicipaltaxminusRefundtax : 0;

                        // The reduced state tax and food amount nets are built the same way,
                        // sale-category sum minus the pooled refund and reversal sum. They feed
                        // decimal grand totals rather than double ones.
                        var Totalreducedstatetax = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.ReducedStateTax ?? 0);
                        var TotalreducedstatetaxminusRefundtax = TotalReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => x.ReducedStateTax ?? 0);
                        Decimal TotalTransactions = TotalReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.FoodTransactionAmount);
                        Decimal TotalTransactionsminusRefundtax = TotalReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => x.FoodTransactionAmount);

                        GrndTotalServiceTax += !carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString()) ? Totalservicetax - TotalServicetaxminusRefundtax : 0;

                        GrndTotalReducedStateTax += !carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString()) ? Totalreducedstatetax - TotalreducedstatetaxminusRefundtax : 0;


                        // The grand food-amount total uses the same cash and AX exclusion as the
                        // tax totals.
                        GrndTotalNetAmount += !carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString()) ? TotalTransactions - TotalTransactionsminusRefundtax : 0;

                        // A null or empty issuer label is written as ReportNullDataNone. The
                        // columns that follow are pipe-separated in this fixed order, and clients
                        // read them by position.
                        rowResultData.Append(string.IsNullOrEmpty(carditem) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(carditem));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        // Next come the sale, reversal and refund row counts for this issuer.
                        rowResultData.Append(SalesTotalNumber.Count() == 0 ? 0 : SalesTotalNumber.Count());
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(ReversalTotalNumber.Count() == 0 ? 0 : ReversalTotalNumber.Count());
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(RefundTotalNumber.Count() == 0 ? 0 : RefundTotalNumber.Count());
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        // Every money column is formatted with the shared two-decimal format
                        // string.
                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, Totalsaleamount));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TotalReversalAmount));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TotalRefundAmount));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, CashBackAmount));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        // Next come the net sales tax and net municipal tax columns, each being
                        // the sale-category total minus the pooled refund and reversal total.
                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, Totalsalestax - Totalsalestaxminusrefundtax));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, Totalmunicipaltax - TotalmunicipaltaxminusRefundtax));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        // The net sale amount column is followed by the net service tax column.
                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, SaleNetTotal));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, Totalservicetax - TotalServicetaxminusRefundtax));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalSaleAmount));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalRefundNetAmount));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalReverseNetAmount));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalCashBack));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalSaleNetAmount));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        // The last two columns are the net reduced state tax and the net food
                        // transaction amount.
                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, Totalreducedstatetax - TotalreducedstatetaxminusRefundtax));
                        rowResultData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        rowResultData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TotalTransactions - TotalTransactionsminusRefundtax));
                        // Every row ends with the row separator, including the last one, whose
                        // trailing separator is removed below.
                        rowResultData.Append(ParadigmStaticValue.ReportRowSeperatorComma);

                    }
                    string totalData = Convert.ToString(rowResultData);
                    // Remove cuts from the last separator to the end of the string, and since
                    // nothing follows it, only the trailing separator goes. When there are no
                    // issuers the string is empty and is left as it is.
                    if (!string.IsNullOrEmpty(totalData))
                        totalData = totalData.Remove(totalData.LastIndexOf(ParadigmStaticValue.ReportRowSeperatorComma));

                    int totalRecords = isNextPage ? pageSize : _RecordsCount;
                    StringBuilder responseStringRet = new StringBuilder();
                    // The response is a sequence of fields, each a ResponseTag followed by its
                    // value and ended by splitand. Field 0 is the status, 1 here and 0 in
                    // FormatErrorMesaageData, and field 1 holds the succeeded message.
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag0); responseStringRet.Append(Convert.ToString(1)); responseStringRet.Append(ParadigmStaticValue.splitand.ToString());
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag1); responseStringRet.Append(ParadigmStaticValue.ReportQuerySucceed); responseStringRet.Append(ParadigmStaticValue.splitand.ToString());
                    // Field 2 holds the record count and field 3 holds the issuer rows built
                    // above.
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag2); responseStringRet.Append(Convert.ToString(totalRecords)); responseStringRet.Append(ParadigmStaticValue.splitand.ToString());
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag3); responseStringRet.Append(totalData); responseStringRet.Append(ParadigmStaticValue.splitand.ToString());

                    // Field 4 reports the window start, not its end, formatted with
                    // ReportDefaultDateTime.
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag4); responseStringRet.Append(Convert.ToString(queryByTime.ToString(ParadigmStaticValue.ReportDefaultDateTime))); responseStringRet.Append(ParadigmStaticValue.splitand.ToString());
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag5); responseStringRet.Append(isNextPage ? (queryPage / pageSize) + 1 : 0); responseStringRet.Append(ParadigmStaticValue.splitand.ToString());
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag6);
                    double GrandTotalSaleNetAmount = 0;

                    // Each grand total below is computed only when the report has rows; otherwise
                    // 0 is written.
                    if (totalRecords > 0)
                    {
                        // Field 6 is the net sale across all issuers except cash and AX. It is
                        // their sale amounts minus the SubTotals of their reversals and refunds;
                        // for example, 200 of sales, 20 of refunds and 30 of reversals give 150.
                        var SumReverseRefund = TotalReportData.Where(rv => (rv.TransactionType.Equals(ParadigmStaticValue.ReversalShortText) || rv.TransactionType.Equals(ParadigmStaticValue.RefundShortText)) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString()))).ToList();
                        double ReverseRefundTotal = 0;
                        if (SumReverseRefund.Count() > 0)
                            ReverseRefundTotal = SumReverseRefund.Sum(x => (double)x.SubTotal);
                        IEnumerable<dynamic> SumSale = TotalReportData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.SaleShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        double SaleTotal = 0;
                        if (SumSale.Count() > 0)
                            SaleTotal = SumSale.Sum(x => (double)x.SalesAmount);
                        GrandTotalSaleNetAmount = SaleTotal - ReverseRefundTotal;
                    }

                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrandTotalSaleNetAmount));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag7);
                    double GrandTotalSale = 0;
                    if (totalRecords > 0)
                    {
                        // Field 7 is gross sales over the same issuers, with no deductions.
                        var SumSale = TotalReportData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.SaleShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (SumSale.Count() > 0)
                            GrandTotalSale = SumSale.Sum(x => (double)x.SalesAmount);
                    }

                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrandTotalSale));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag8);

                    double SubtotalAmount = 0;
                    if (totalRecords > 0)
                    {
                        // Field 8 is the refund SubTotal over the same issuers.
                        var SumRefund = TotalReportData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.RefundShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (SumRefund.Count() > 0)
                            SubtotalAmount = SumRefund.Sum(x => (double)x.SubTotal);
                    }
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, SubtotalAmount));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag9);
                    double ReversalAmount = 0;
                    if (totalRecords > 0)
                    {
                        // Field 9 is the reversal SubTotal over the same issuers.
                        var SumReverse = TotalReportData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.ReversalShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (SumReverse.Count() > 0)
                            ReversalAmount = SumReverse.Sum(x => (double)x.SubTotal);
                    }

                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, ReversalAmount));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;


                    responseStringRet.Append(ParadigmStaticValue.ResponseTag10);
                    double TotalCashbacks = 0;

                    if (totalRecords > 0)
                    {
                        // Field 10 is cashback over the same issuers across every category, the
                        // none category included, which matches the per-row cashback column.
                        TotalCashbacks = TotalReportData.Where(x => !x.CardIssuerName.ToLower().Equals("cash") && !x.CardIssuerName.Equals(AllCardIssuers.AX.ToString())).Sum(x => (double)x.CashBack);
                    }

                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TotalCashbacks));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    // Fields 11 to 13 carry the tax totals built up in the issuer loop, which
                    // already leave out cash and AX.
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag11);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalSalesTax));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag12);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalMunicipalTax));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag13);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalServiceTax));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag14);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalSaleAmount));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag15);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalRefundNetAmount));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag16);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalReverseNetAmount));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag17);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalCashBack));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    responseStringRet.Append(ParadigmStaticValue.ResponseTag17);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalSaleNetAmount));
                    responseStringRet.Append(ParadigmStaticValue.splitand.ToString()); ;

                    // The reduced state tax total is the last field and has no trailing splitand.
                    responseStringRet.Append(ParadigmStaticValue.ResponseTag19);
                    responseStringRet.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrndTotalReducedStateTax));

                    // responseData is set only here on the success path and stays empty until this
                    // point.
                    responseData = Convert.ToString(responseStringRet);
                }

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // Any exception in the try block is logged here, and its detail is replaced by the
                // generic failure response.
                ErrorLogging.LogError(ex);
                responseData = FormatErrorMesaageData(string.Empty);
            }
            return responseData;
        }

        /// <summary>
        /// Builds the failure response in the same layout as the start of the success response,
        /// fields 0 to 2, with status 0 instead of 1.
        /// </summary>
        public string FormatErrorMesaageData(string messageText)
        {
            StringBuilder returnData = new StringBuilder();
            returnData.Append(ParadigmStaticValue.ResponseTag0); returnData.Append(Convert.ToString(0)); returnData.Append(ParadigmStaticValue.splitand.ToString());
            // A null or empty message falls back to ReportQueryFailed; the catch above always
            // passes an empty string, so it gets that fallback.
            returnData.Append(ParadigmStaticValue.ResponseTag1); returnData.Append(string.IsNullOrEmpty(messageText) ? ParadigmStaticValue.ReportQueryFailed : messageText); returnData.Append(ParadigmStaticValue.splitand.ToString());
            // Field 2 is written with an empty value but keeps its tag and trailing splitand, so
            // it parses in the same way as the success response.
            returnData.Append(ParadigmStaticValue.ResponseTag2); returnData.Append(string.Empty); returnData.Append(ParadigmStaticValue.splitand.ToString());
            return Convert.ToString(returnData);
        }
    }
}
