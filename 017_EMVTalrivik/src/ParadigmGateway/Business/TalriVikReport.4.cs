/*
 * Builds a totals report over card transactions between two dates from a single stored-procedure
 * result, summed in memory per card issuer and transaction type (sale, reversal, refund). Each
 * distinct issuer becomes one pipe-separated row of counts and net amounts, and rows are joined by
 * the row separator. A fixed run of tagged fields, joined with splitand, wraps those rows with the
 * record count, the start date, a packet number and report-wide totals. Most of those totals leave
 * out issuers named cash (in any letter case) or equal to AllCardIssuers.AX. Any exception is
 * logged and turned into the error string from FormatErrorMesaageData instead of a partial report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Utility;
using EMVTalrivik.Entities;
namespace ParadigmGateway.Business
{
    public static partial class TalriVikReport
    {
        #region RedesignReporting

        /// <summary>
        /// Reads the start and end dates from the request, plus an optional user id, row count and
        /// packet count, and returns the tagged response string; every failure path returns the
        /// error string instead.
        /// </summary>
        public static string AdvanceTotalReportTalriVik(Dictionary<string, string> requestDataDict)
        {
            // The reflected method name labels both traces, but the end trace is written only when
            // no exception is thrown.
            var functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var methodInputParameter = new StringBuilder();
            methodInputParameter.Append("requestDataDict : ");
            methodInputParameter.Append(requestDataDict);
            methodInputParameter.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, methodInputParameter.ToString());

            String strRetResults = String.Empty;
            try
            {
                // Both date keys are read with the indexer, so a missing key throws
                // KeyNotFoundException and an unparseable value throws FormatException; both end
                // in the catch block's error response.
                DateTime fromdatetime = Convert.ToDateTime(requestDataDict[ParadigmStaticValue.DictKeyStartDateTime]);
                DateTime todatetime = Convert.ToDateTime(requestDataDict[ParadigmStaticValue.DictKeyEndDateTime]);
                // UserId stays 0 when the key is absent or its value is empty, and that 0 is
                // passed to the stored procedure unchanged.
                Int32 UserId = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyUserId]))
                    UserId = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyUserId]);
                // Row count defaults to 10 and is used only in the packet arithmetic and the
                // TotalRecord choice below.
                Int32 intRowCount = 10;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyRowCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyRowCount]))
                    intRowCount = Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyRowCount]);
                // The packet value is scaled by the row count, e.g. row count 10 and packet 3 give
                // 30.
                Int32 intPacketCount = 0;
                if (requestDataDict.ContainsKey(ParadigmStaticValue.DictKeyPacketCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]))
                    intPacketCount = intRowCount * Convert.ToInt32(requestDataDict[ParadigmStaticValue.DictKeyPacketCount]);

                // bflag is never set to true in this method, so TotalRecord is the issuer count
                // and tag 5 is written as 0.
                Boolean bflag = false;
                // The data context is disposed when this block ends, so the query is materialized
                // with ToList and every read of result happens inside the block.
                using (var _dbconn = new EMVTicketParadigmDataContext())
                {
                    // The fourth argument is the literal true; each returned row carries an issuer
                    // name, a transaction type and the amount columns summed below.
                    List<usp_GetTotalReportTalriVik_Result> result = _dbconn.usp_GetTotalReportTalriVik(UserId, fromdatetime, todatetime, true).ToList();

                    // Grouping Data based on CardIssuerName and TransactionType
                    var groupedData = result.GroupBy(s => new { s.CardIssuerName, s.TransactionType }).Select(grouped => new
                    {
                        CardIssuerName = grouped.FirstOrDefault().CardIssuerName,
                        TransactionType = grouped.FirstOrDefault().TransactionType,
                        SalesAmount = grouped.Sum(s => s.SalesAmount),
                        SalesTax = grouped.Sum(s => s.SalesTax),
                        MuncipalTax = grouped.Sum(s => s.MuncipalTax),
                        ReducedStateTax = grouped.Sum(s => s.ReducedStateTax),
                        CashBack = grouped.Sum(s => s.CashBack),
                        SubTotal = grouped.Sum(s => s.SubTotal),
                        ServiceTax = grouped.Sum(s => s.ServiceTax),
                        NonTaxable1 = grouped.Sum(s => s.NonTaxable1),
                        NonTaxable2 = grouped.Sum(s => s.NonTaxable2),
                        NonTaxable3 = grouped.Sum(s => s.NonTaxable3),
                        NonTaxable4 = grouped.Sum(s => s.NonTaxable4),
                        NonTaxable5 = grouped.Sum(s => s.NonTaxable5),
                    }).ToList();

                    // Distinct issuer names in order of first appearance, because
                    // Enumerable.GroupBy yields groups in the order their keys first occur; this
                    // order fixes the row order of the report.
                    List<String> cardIssuerList = groupedData.Select(grouped => grouped.CardIssuerName)
                                                        .GroupBy(group => group)
                                                         .Select(group => group.FirstOrDefault())
                                                        .ToList();

                    // Holds the per-issuer rows; each is appended with a trailing row separator
                    // that is trimmed after the loop.
                    StringBuilder sbInner = new StringBuilder();

                    // Counts issuers, not transactions, and becomes TotalRecord.
                    Int32 iRecCounter = 0;
                    // Report-wide accumulators, each a sale figure minus the matching
                    // reversal-plus-refund figure, summed only over issuers that are neither cash
                    // nor AX: GrandTotal sales tax, CAR municipal tax, CAR2 reduced state tax, DS
                    // service tax, DS2 through DSM2 the five non-taxable columns.
                    double CAR = 0.00, CAR2 = 0.00;
                    double DS = 0.00, DS2 = 0.00;
                    double DSR = 0.00, DSR2 = 0.00;
                    double DSM = 0.00, DSM2 = 0.00;
                    double GrandTotal = 0.00;

                    foreach (var carditem in cardIssuerList)
                    {
                        iRecCounter = iRecCounter + 1;
                        // These counts come from the raw rows, so they are numbers of transactions
                        // of each type for this issuer, unlike the amounts, which come from
                        // groupedData.
                        List<usp_GetTotalReportTalriVik_Result> svsRes1 = result.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).ToList();
                        List<usp_GetTotalReportTalriVik_Result> svsVoidRes1 = result.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.ReversalShortText).ToList();
                        List<usp_GetTotalReportTalriVik_Result> svsRefundRes1 = result.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.RefundShortText).ToList();
                        // Gross sales use the SalesAmount column, while the reversal and refund
                        // totals use SubTotal; the nullable cast lets Sum skip null columns.
                        var TGTS = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.SalesAmount) ?? 0;
                        var TGVS = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.ReversalShortText).Sum(x => (Double?)x.SubTotal) ?? 0;
                        var TGRS = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.RefundShortText).Sum(x => (Double?)x.SubTotal) ?? 0;
                        // Cashback is summed across every transaction type for the issuer, not
                        // only sales.
                        var TCASHBACK = groupedData.Where(x => x.CardIssuerName == carditem).Sum(x => (Double?)x.CashBack) ?? 0;
                        var STAX = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.SalesTax) ?? 0;
                        // Each V-prefixed value lumps reversals and refunds together and is
                        // subtracted from its sale counterpart, e.g. sale tax 8.00, refund tax
                        // 1.50 and reversal tax 0.50 give a net 6.00 for this issuer.
                        var VTAX = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.SalesTax) ?? 0;
                        var MTAX = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.MuncipalTax) ?? 0;
                        var VMTAX = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.MuncipalTax) ?? 0;
                        var SMTAX = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.ServiceTax) ?? 0;
                        var VSMTAX = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.ServiceTax) ?? 0;
                        // Here the ?? sits inside the lambda, turning each null into 0 before
                        // summing, so the result is a plain double rather than a nullable one.
                        var RSMTAX = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.ReducedStateTax ?? 0);
                        var VRSMTAX = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.ReducedStateTax ?? 0);
                        var NTT1 = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.NonTaxable1) ?? 0;
                        var VNTT1 = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.NonTaxable1) ?? 0;
                        var NTT2 = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.NonTaxable2) ?? 0;
                        var VNTT2 = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.NonTaxable2) ?? 0;
                        var NTT3 = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.NonTaxable3) ?? 0;
                        var VNTT3 = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.NonTaxable3) ?? 0;
                        var NTT4 = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.NonTaxable4) ?? 0;
                        var VNTT4 = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.NonTaxable4) ?? 0;
                        var NTT5 = groupedData.Where(x => x.CardIssuerName == carditem && x.TransactionType == ParadigmStaticValue.SaleShortText).Sum(x => (Double?)x.NonTaxable5) ?? 0;
                        var VNTT5 = groupedData.Where(x => x.CardIssuerName == carditem && (x.TransactionType == ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmStaticValue.RefundShortText)).Sum(x => (Double?)x.NonTaxable5) ?? 0;
                        // Net sales for the issuer, e.g. sales 100.00, reversals 5.00 and refunds
                        // 10.00 give 85.00.
                        var TOTTAX = TGTS - TGVS - TGRS;
                        // The exclusion test compares the lowercased name with "cash" but the
                        // exact name with AX; other issuers add their net figure, cash and AX add
                        // 0.00. A null issuer name throws at ToLower and ends in the error
                        // response.
                        GrandTotal = GrandTotal + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? STAX - VTAX : 0.00);
                        CAR2 = CAR2 + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? RSMTAX - VRSMTAX : 0.00);
                        CAR = CAR + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? MTAX - VMTAX : 0.00);
                        DS = DS + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? SMTAX - VSMTAX : 0.00);
                        DS2 = DS2 + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? NTT1 - VNTT1 : 0.00);
                        DSR = DSR + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? NTT2 - VNTT2 : 0.00);
                        DSR2 = DSR2 + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? NTT3 - VNTT3 : 0.00);
                        DSM = DSM + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? NTT4 - VNTT4 : 0.00);
                        DSM2 = DSM2 + ((!((carditem.ToLower()).Equals("cash")) && !carditem.Equals(AllCardIssuers.AX.ToString())) ? NTT5 - VNTT5 : 0.00);


                        // Row layout: issuer, sale, reversal and refund counts, then 14
                        // two-decimal amounts. Per-row amounts include cash and AX even though the
                        // running totals do not; an empty name prints as ReportNullDataNone.
                        sbInner.Append(string.IsNullOrEmpty(carditem) ? ParadigmStaticValue.ReportNullDataNone : Convert.ToString(carditem));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        // The ternary yields the same number on both branches, so an issuer with
                        // no rows of this type prints 0.
                        sbInner.Append(svsRes1.Count == 0 ? 0 : svsRes1.Count());
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(svsVoidRes1.Count == 0 ? 0 : svsVoidRes1.Count);
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(svsRefundRes1.Count == 0 ? 0 : svsRefundRes1.Count);
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);

                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, TGTS));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, TGVS));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, TGRS));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, TCASHBACK));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, STAX - VTAX));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, MTAX - VMTAX));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        // The net sales figure sits between municipal tax and service tax, and
                        // reduced state tax comes last, so anything that splits the row must
                        // follow this column order.
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, TOTTAX));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, SMTAX - VSMTAX));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, NTT1 - VNTT1));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, NTT2 - VNTT2));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, NTT3 - VNTT3));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, NTT4 - VNTT4));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, NTT5 - VNTT5));
                        sbInner.Append(ParadigmStaticValue.ReportColumnSeperatorPipe);
                        sbInner.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, RSMTAX - VRSMTAX));
                        // Every row ends with this separator, the last one included.
                        sbInner.Append(ParadigmStaticValue.ReportRowSeperatorComma);
                    }

                    String strInner = Convert.ToString(sbInner);

                    // Guarded because with no issuers LastIndexOf returns -1 and Remove(-1) would
                    // throw ArgumentOutOfRangeException.
                    if (!String.IsNullOrEmpty(strInner))
                        strInner = strInner.Remove(strInner.LastIndexOf(ParadigmStaticValue.ReportRowSeperatorComma));
                    // With bflag false this is the number of issuers, i.e. the number of rows in
                    // tag 3.
                    Int32 TotalRecord = bflag ? intRowCount : iRecCounter;
                    StringBuilder str = new StringBuilder();
                    // Fields are tag plus value, joined by splitand, in the fixed order tag 0 to
                    // tag 19; tag 0 carries 1 and tag 1 the success text.
                    str.Append(ParadigmStaticValue.ResponseTag0);
                    str.Append(Convert.ToString(1));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag1);
                    str.Append(ParadigmStaticValue.ReportQuerySucceed);
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag2);
                    str.Append(TotalRecord);
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag3);
                    str.Append(strInner);
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag4);
                    // Only the start date is echoed back, formatted with ReportDefaultDateTime.
                    str.Append(fromdatetime.ToString(ParadigmStaticValue.ReportDefaultDateTime));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag5);
                    // Integer division when bflag is true, e.g. packet value 30 and row count 10
                    // would give 4; with bflag false 0 is written.
                    str.Append(bflag ? (intPacketCount / intRowCount) + 1 : 0);
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag6);
                    // Tag 6 is gross sales of non-cash, non-AX issuers minus the SubTotal of every
                    // reversal and refund, cash and AX included. E.g. issuer A sale 100, AX sale
                    // 50, issuer A refund 10 and cash reversal 5 give 100 - 15 = 85.
                    Double? TGRSAmount = 0.00;
                    // With no issuers groupedData is empty, so the totals in these guarded blocks
                    // would stay 0.00 either way.
                    if (TotalRecord > 0)
                    {
                        var RefundDataList = groupedData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.ReversalShortText) || rv.TransactionType.Equals(ParadigmStaticValue.RefundShortText));
                        Double? VoidRefundAmount = 0.00;
                        if (RefundDataList.Count() > 0)
                            VoidRefundAmount = RefundDataList.Sum(x => x.SubTotal);
                        var TranscationDataList = groupedData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.SaleShortText) && (!((rv.CardIssuerName.ToLower()).Equals("cash")) && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        Double? TransactionDataTotalGrread = 0.00;
                        if (TranscationDataList.Count() > 0)
                            TransactionDataTotalGrread = TranscationDataList.Sum(x => x.SalesAmount);
                        TGRSAmount = TransactionDataTotalGrread - VoidRefundAmount;
                    }
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, TGRSAmount));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag7);
                    // Tag 7 is gross sales for non-cash, non-AX issuers only; in the example above
                    // it is 100.
                    Double? TSTAXAmount = 0.00;
                    if (TotalRecord > 0)
                    {
                        var TranscationDataList = groupedData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.SaleShortText) && (!((rv.CardIssuerName.ToLower()).Equals("cash")) && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (TranscationDataList.Count() > 0)
                            TSTAXAmount = TranscationDataList.Sum(x => x.SalesAmount);
                    }
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, TSTAXAmount));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag8);
                    // Tag 8 is refund SubTotal without cash and AX; in the example above it is 10.
                    Double? ASTAXAmount = 0.00;
                    if (TotalRecord > 0)
                    {
                        var RefundDataList = groupedData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.RefundShortText) && (!((rv.CardIssuerName.ToLower()).Equals("cash")) && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (RefundDataList.Count() > 0)
                            ASTAXAmount = RefundDataList.Sum(x => x.SubTotal);
                    }
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, ASTAXAmount));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag9);
                    // Tag 9 is reversal SubTotal without cash and AX; in the example above the
                    // cash reversal is left out, giving 0.
                    Double? LTAXAmount = 0.00;
                    if (TotalRecord > 0)
                    {
                        var RefundDataList = groupedData.Where(rv => rv.TransactionType.Equals(ParadigmStaticValue.ReversalShortText) && (!((rv.CardIssuerName.ToLower()).Equals("cash")) && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (RefundDataList.Count() > 0)
                            LTAXAmount = RefundDataList.Sum(x => x.SubTotal);
                    }
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, LTAXAmount));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag10);
                    // Tag 10 is cashback over every issuer and transaction type, cash and AX
                    // included.
                    Double? cashBackAmount = 0.00;
                    if (TotalRecord > 0)
                        cashBackAmount = groupedData.Sum(x => x.CashBack);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, cashBackAmount));
                    str.Append(ParadigmStaticValue.splitand);
                    // Tags 11 to 19 carry the loop accumulators in this order: sales tax,
                    // municipal tax, service tax, non-taxable 1 to 5, reduced state tax.
                    str.Append(ParadigmStaticValue.ResponseTag11);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, GrandTotal));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag12);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, CAR));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag13);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, DS));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag14);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, DS2));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag15);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, DSR));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag16);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, DSR2));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag17);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, DSM));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag18);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, DSM2));
                    str.Append(ParadigmStaticValue.splitand);
                    str.Append(ParadigmStaticValue.ResponseTag19);
                    str.Append(String.Format(ParadigmStaticValue.FormatString2DecimalPlace, CAR2));
                    // The last field has no trailing splitand.
                    strRetResults = Convert.ToString(str);
                }

                // Reached only when the whole report was built, so a failed run leaves a start
                // trace without an end trace.
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the query or formatting lands here; the caller gets
                // FormatErrorMesaageData's output, never a partly built report.
                ErrorLogging.LogError(ex);
                strRetResults = FormatErrorMesaageData(String.Empty);
            }
            return strRetResults;
        }

        #endregion
    }
}
