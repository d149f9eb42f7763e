/*
 * Builds a pipe-and-comma delimited totals report for one user and date range, grouped by card
 * issuer, and wraps it in a tagged response string. GetTotalReportDataAdvanceReporting reads dates
 * and paging values from the request dictionary and loads every matching row once through a stored
 * procedure. All later sums and counts are taken from that in-memory list. It writes one row per
 * issuer, then header totals that leave out issuers named "cash" or matching AllCardIssuers.AX.
 * Any exception is logged and turned into the error response from FormatErrorMesaageData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Utility;
using EMVRetail.Entities;
using System.Reflection;


namespace ParadigmGateway.Business
{
    public partial class Reports
    {
        #region *** Get Advance merchant Report ***
        /// <summary>
        /// Method will call for Merchant total Report based on user id
        /// </summary>
        /// <param name="requestDataDict"></param>
        /// <returns></returns>
        public string GetTotalReportDataAdvanceReporting(Dictionary<string, string> requestDataDict)
        {
            #region "Function variable declaration"
            // The method name and the request are written to the start trace before any parsing,
            // so a request that later fails still leaves a start entry in the trace.
            string _MethodName = MethodInfo.GetCurrentMethod().Name;
            StringBuilder sbDict = new StringBuilder();
            sbDict.Append("requestDataDict : ");
            sbDict.Append(requestDataDict);
            sbDict.Append(Environment.NewLine);
            Utility.GenericHandler.CreateFunctionStartTrace(_MethodName, sbDict.ToString());
            #endregion

            //Variable declaration
            string _strResponse = string.Empty;
            // Both dates are assigned inside the try and used for both the query and the
            // start-date field of the response.
            DateTime _startDateTime;
            DateTime _endDateTime;
            // A user id of 0 is what reaches the stored procedure when the request has no user id
            // or an empty one.
            int iUserId = 0;
            // Ten rows per page is the default when the request gives no row count.
            int iPageSize = 10;
            int iPacketCount = 0;
            // Nothing in this method sets this flag, so it stays false. That makes RecordCount
            // equal RowCount and writes 0 into the ResponseTag5 field.
            bool _isTotalPages = false;
            // These five counters keep their initial 0.0 here, so their response fields always
            // read 0.00.
            double _TotalPurchaseCount = 0.0;
            double _TotalRefundCount = 0.0;
            double _TotalSalesCount = 0.0;
            double _TotalCashMoneyPakCount = 0.0;
            double _TotalDownloadQueue = 0.0;

            try
            {
                // These two keys are required. A missing key throws KeyNotFoundException, and an
                // unparsable value throws FormatException. Either one falls into the catch and
                // produces the error response.
                _startDateTime = Convert.ToDateTime(requestDataDict[ParadigmStaticValue.DictKeyStartDateTime]);
                _endDateTime = Convert.ToDateTime(requestDataDict[ParadigmStaticValue.DictKeyEndDateTime]);

                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyUserId]))
                    iUserId = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyUserId]);

                // A present but non-numeric row count or packet count throws in Convert.ToInt32
                // and ends in the catch like any other failure.
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyRowCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyRowCount]))
                    iPageSize = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyRowCount]);

                // The packet number is scaled by the page size. For example, a row count of 10 and
                // a packet count of 3 give iPacketCount = 30.
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyPacketCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]))
                    iPacketCount = iPageSize * Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]);

                // The data context is disposed when the response string is complete. All queries
                // after the ToList run against the materialised list, not the database.
                using (EMVRetailParadigmDataContext _dbContext = new EMVRetailParadigmDataContext())
                {
                    // The stored procedure runs once. Every per-issuer and header figure below is
                    // derived from this single result list.
                    var GetAllReportData = _dbContext.Usp_GetTotalReportDataAdvanceReporting(iUserId, true, _startDateTime, _endDateTime).ToList();
                    // Grouping by CardIssuerName and taking each group's first row yields the
                    // distinct issuer names, in the order they first appear in the result. That
                    // order becomes the row order of the report.
                    var GetAllCardItems = GetAllReportData.Select(x => x).GroupBy(x => x.CardIssuerName).Select(group => group.First()).Select(x => x.CardIssuerName).ToList();
                    StringBuilder _ReportData = new StringBuilder();
                    int RowCount = 0;


                    #region
                    // These accumulators collect net taxes over the loop for the header fields.
                    // Cash and AX issuers add zero to them. The tax sums are double and the
                    // reduced-state and food sums are decimal.
                    double TotalSalesItemTax = 0.0;
                    double TotalSalesItemCityTax = 0.0;
                    double TotalSalesItemServiceTax = 0.0;
                    decimal TotalReducedStateTax = 0;
                    decimal TotalRefundNonFoodAmount = 0;
                    #endregion

                    #region "Loop through each card item"

                    foreach (var carditem in GetAllCardItems)
                    {
                        // RowCount counts every issuer, cash and AX included. With no rows
                        // returned it stays 0, and that zeroes the header sums further down.
                        RowCount++;


                        // These three lists give the per-issuer transaction counts for row columns
                        // 2 to 4. Each matches exactly one TransactionType value.
                        var _SalesReportDataPerCardIssuer = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).ToList();
                        var _ReversalRefundReportDataPerCardIssuer = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.ReversalShortText).ToList();
                        var _RefundReportDataPerCardIssuer = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.RefundShortText).ToList();

                        // Sales are summed by SalesAmount, while reversals and refunds below are
                        // summed by SubTotal. GetValueOrDefault turns a null sum into 0.
                        var _TransAmountTotal = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.SalesAmount).GetValueOrDefault();
                        var _ReversalSubTotal = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.ReversalShortText).Sum(x => x.SubTotal).GetValueOrDefault();
                        var _RefundSubTotal = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.RefundShortText).Sum(x => x.SubTotal).GetValueOrDefault();
                        // Cashback is summed over every transaction type for the issuer, not only
                        // sales.
                        var _CashBack = GetAllReportData.Where(x => x.CardIssuerName == carditem).Sum(x => x.CashBack);

                        var _SalesTax = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.SalesTax).GetValueOrDefault();
                        // Reversals and refunds are pooled for tax. The sales tax column is sales
                        // tax minus the tax on both kinds of returns.
                        var _ReverseSalesTax = GetAllReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => x.SalesTax).GetValueOrDefault();

                        var _MuncipalTax = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.MuncipalTax).GetValueOrDefault();


                        var _ReverseMuncipalTax = GetAllReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => x.MuncipalTax).GetValueOrDefault();


                        var _ServiceTax = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.ServiceTax).GetValueOrDefault();
                        var _ReverseServiceTax = GetAllReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => x.ServiceTax).GetValueOrDefault();


                        // For example, sales of 100.00 with reversals of 20.00 and refunds of
                        // 10.00 give a net sale of 70.00.
                        var _NetSale = _TransAmountTotal - _ReversalSubTotal - _RefundSubTotal;

                        #region "Calculate totals"

                        // An issuer named "Cash" in any case, or one equal to the AX enum name,
                        // adds 0. Every other issuer adds its net sales tax, for example 8.00 of
                        // sales tax minus 1.50 reversed gives 6.50.
                        TotalSalesItemTax += (!carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString())) ? (_SalesTax - _ReverseSalesTax) : 0;
                        TotalSalesItemCityTax += (!carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString())) ? (_MuncipalTax - _ReverseMuncipalTax) : 0;
                        TotalSalesItemServiceTax += (!carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString())) ? (_ServiceTax - _ReverseServiceTax) : 0;

                        // ReducedStateTax sums are nullable decimals, so ?? supplies zero when the
                        // sum is null. The net value goes both into the issuer row and, for
                        // non-cash non-AX issuers, into the header total.
                        var _ReducedStateTaxSalesReport = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.ReducedStateTax) ?? decimal.Zero;
                        var _ReverseReducedStateTax = GetAllReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => x.ReducedStateTax) ?? decimal.Zero;
                        var _ReducedTax = _ReducedStateTaxSalesReport - _ReverseReducedStateTax;
                        TotalReducedStateTax += (!carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString())) ? (_ReducedTax) : decimal.Zero;


                        // Food amounts on sales are netted against those on reversals and refunds
                        // in the same way as the taxes. The result is accumulated only for
                        // non-cash non-AX issuers.
                        var _FoodTransactionAmount = GetAllReportData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => x.FoodTransactionAmount);
                        var _ReverseFoodTransactionAmount = GetAllReportData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => x.FoodTransactionAmount);
                        var _NonFoodTransactionAmount = _FoodTransactionAmount - _ReverseFoodTransactionAmount;
                        TotalRefundNonFoodAmount += (!carditem.ToLower().Equals("cash") && !carditem.Equals(AllCardIssuers.AX.ToString())) ? (_NonFoodTransactionAmount) : decimal.Zero;

                        #endregion

                        // A null or empty issuer name is written as the ReportNullDataNone
                        // placeholder.
                        _ReportData.Append(string.IsNullOrEmpty(carditem) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(carditem));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//1
                        // Each row has 18 fields in this order: issuer, sale count, reversal
                        // count, refund count, sale amount, reversal subtotal, refund subtotal,
                        // cashback, net sales tax, net municipal tax, net sale, net service tax,
                        // five zero fields, and net reduced state tax.
                        _ReportData.Append((_SalesReportDataPerCardIssuer.Count() == 0 ? 0 : _SalesReportDataPerCardIssuer.Count));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//2
                        _ReportData.Append((_ReversalRefundReportDataPerCardIssuer.Count() == 0 ? 0 : _ReversalRefundReportDataPerCardIssuer.Count));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//3
                        _ReportData.Append((_RefundReportDataPerCardIssuer.Count() == 0 ? 0 : _RefundReportDataPerCardIssuer.Count));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//4
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TransAmountTotal));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//5
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _ReversalSubTotal));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//6
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _RefundSubTotal));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//7
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _CashBack));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//8
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _SalesTax - _ReverseSalesTax));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//9
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _MuncipalTax - _ReverseMuncipalTax));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//10
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _NetSale));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);//11
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _ServiceTax - _ReverseServiceTax));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe); //12
                        // These five fields are always written as a formatted zero.
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, 0));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, 0));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, 0));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, 0));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, 0));
                        _ReportData.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        _ReportData.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _ReducedTax));
                        // Every row ends with the comma separator, including the last one. The
                        // trailing separator is stripped after the loop.
                        _ReportData.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                    } // end of each loop
                    #endregion


                    // This gives the builder's accumulated text, which is empty when no issuers
                    // were found.
                    var _packetData = Convert.ToString(_ReportData);

                    // The guard matters because an empty string has no separator. LastIndexOf
                    // would return -1 and Remove(-1) would throw. For "A|1,B|2," the result is
                    // "A|1,B|2".
                    if (!string.IsNullOrEmpty(_packetData))
                        _packetData = _packetData.Remove(_packetData.LastIndexOf(ParadigmStaticValue.ReportRowSeperatorComma));

                    // With _isTotalPages false, the record count written to the response is the
                    // number of issuer rows.
                    int RecordCount = ((_isTotalPages) ? iPageSize : RowCount);

                    #region "Report Data STring"
                    // The response is a chain of tag-prefixed fields joined by splitand. The
                    // leading fields carry the status 1, the success text, the record count and
                    // the row data.
                    StringBuilder _strBuilder = new StringBuilder();
                    _strBuilder.Append(ParadigmStaticValue.ResponseTag0);
                    _strBuilder.Append(Convert.ToString(1));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());
                    _strBuilder.Append(ParadigmStaticValue.ResponseTag1);
                    _strBuilder.Append(ParadigmStaticValue.ReportQuerySucceed);
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag2);
                    _strBuilder.Append(RecordCount.ToString());
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag3);
                    _strBuilder.Append(_packetData);
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag4);
                    // Only the start date is echoed back, formatted with ReportDefaultDateTime.
                    _strBuilder.Append(_startDateTime.ToString(ParadigmStaticValue.ReportDefaultDateTime));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag5);
                    // When the flag is set, the field holds iPacketCount / iPageSize + 1. For
                    // example, 30 / 10 + 1 = 4. Otherwise it is 0.
                    _strBuilder.Append(_isTotalPages ? (iPacketCount / iPageSize + 1) : 0);
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag6);
                    double? _AmountTotal = 0.0;

                    // Header totals are computed only when at least one issuer row exists, and
                    // otherwise stay 0.00. Every header sum leaves out cash and AX issuers,
                    // matching the per-issuer accumulators above.
                    if (RecordCount > 0)
                    {
                        // Reversals and refunds are combined by SubTotal, and the header amount is
                        // non-cash, non-AX sales minus that combined figure. For example, 500.00
                        // of sales less 40.00 gives 460.00.
                        var reverseTransAmount = GetAllReportData.Where(rv => ((rv.TransactionType.Equals(ParadigmStaticValue.ReversalShortText)) || (rv.TransactionType.Equals(ParadigmStaticValue.RefundShortText))) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString()))).ToList();
                        double? totalReversalAmount = 0.0;
                        // Sum over double? skips null values and returns 0 for an empty sequence.
                        // The Count() checks therefore only decide whether a sum runs.
                        if (reverseTransAmount.Count() > 0) totalReversalAmount = reverseTransAmount.Sum(x => x.SubTotal);

                        var transSale = GetAllReportData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.SaleShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        double? _TransAmountTotallSale = 0.0;
                        if (transSale.Count() > 0) _TransAmountTotallSale = transSale.Sum(x => x.SalesAmount);

                        _AmountTotal = _TransAmountTotallSale - totalReversalAmount;
                    }
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _AmountTotal));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag7);
                    double? _TotalSales = 0.0;
                    if (RecordCount > 0)
                    {
                        // This sums the same set of sale rows as the amount total above, but with
                        // nothing subtracted.
                        var _SalesTrans = GetAllReportData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.SaleShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (_SalesTrans.Count() > 0) _TotalSales = _SalesTrans.Sum(x => x.SalesAmount);
                    }
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TotalSales));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag8);
                    double? _SubTotalRefund = 0.0;
                    if (RecordCount > 0)
                    {
                        // Refunds and reversals are reported separately here, each by SubTotal,
                        // while the amount total above subtracts both together.
                        var refundTrans = GetAllReportData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.RefundShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (refundTrans.Count() > 0) _SubTotalRefund = refundTrans.Sum(x => x.SubTotal);
                    }

                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _SubTotalRefund));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag9);
                    double? _TotalReversalSubTotal = 0.0;
                    if (RecordCount > 0)
                    {
                        var reversalTrans = GetAllReportData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.ReversalShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (reversalTrans.Count() > 0) _TotalReversalSubTotal = reversalTrans.Sum(x => x.SubTotal);
                    }
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TotalReversalSubTotal));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag10);
                    double _TotalCashBack = 0.0;
                    if (RecordCount > 0)
                    {
                        // Cashback is totalled across all transaction types, as in the per-issuer
                        // cashback column.
                        _TotalCashBack = GetAllReportData.Where(x => !x.CardIssuerName.ToLower().Equals("cash") && !x.CardIssuerName.Equals(AllCardIssuers.AX.ToString())).Sum(x => x.CashBack);
                    }
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TotalCashBack));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag11);
                    // These three tax fields are the values accumulated in the loop. They are
                    // written even when RecordCount is 0, in which case they are 0.00.
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TotalSalesItemTax));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag12);
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TotalSalesItemCityTax));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag13);
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TotalSalesItemServiceTax));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag14);
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TotalPurchaseCount));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag15);
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TotalRefundCount));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag16);
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TotalSalesCount));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag17);
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TotalCashMoneyPakCount));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    _strBuilder.Append(ParadigmStaticValue.ResponseTag17);
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, _TotalDownloadQueue));
                    _strBuilder.Append(ParadigmStaticValue.splitand.ToString());

                    // The final field carries no trailing splitand, so the response ends with the
                    // reduced state tax value.
                    _strBuilder.Append(ParadigmStaticValue.ResponseTag19);
                    _strBuilder.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, TotalReducedStateTax));
                    #endregion

                    _strResponse = Convert.ToString(_strBuilder);
                }

                // The end trace is written only on success. A failure goes to the catch without
                // logging a function end.
                GenericHandler.CreateFunctionEndTrace(_MethodName);
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the stored procedure or the aggregation is logged.
                // The caller then gets the formatted error message string instead of partial
                // report data.
                Utility.ErrorLogging.LogError(ex);
                _strResponse = FormatErrorMesaageData(string.Empty);
            }
            return _strResponse;
        }
        #endregion
    }
}
