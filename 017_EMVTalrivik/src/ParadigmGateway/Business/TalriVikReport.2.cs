using EMVTalrivik.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

/// <summary>
/// Centralized project namespace specific to this Gateway class library.
/// </summary>
namespace ParadigmGateway.Business
{
    /// <summary>
    /// This class offers the interface for the Report Service.
    /// </summary>
    public static partial class TalriVikReport
    {
        /// <summary>
        /// This method queries total report.
        /// </summary>
        /// <param name="requestDataDict">This parameter contains the request parameters such as user id.</param>
        /// <returns>This method returns the total report string which contains the per card issuer rows and the grand totals.</returns>
        public static string GetTotalReportTalriVik(Dictionary<String, String> requestDataDict)
        {
            //Name of the method
            var methodName = MethodBase.GetCurrentMethod().Name;
            // The request dictionary is appended through its ToString, so the trace records only
            // the type name, not the key values.
            StringBuilder str = new StringBuilder();
            str.Append("requestDataDict : ");
            str.Append(requestDataDict);
            str.Append(Environment.NewLine);
            ParadigmGateway.Utility.GenericHandler.CreateFunctionStartTrace(methodName, str.ToString());

            string response = string.Empty;
            try
            {
                //Getting current datetime
                var end = DateTime.Now;
                //Getting start datetime value as 24 hours time to current datetime
                var start = end.AddHours(-24);

                int userId = 0;

                // A missing or empty user id leaves userId at 0; a non-numeric value throws and
                // the catch returns the error response.
                if (requestDataDict.ContainsKey(ParadigmGateway.Utility.ParadigmStaticValue.DictKeyUserId) && !string.IsNullOrEmpty(requestDataDict[ParadigmGateway.Utility.ParadigmStaticValue.DictKeyUserId]))
                    userId = Convert.ToInt32(requestDataDict[ParadigmGateway.Utility.ParadigmStaticValue.DictKeyUserId]);

                //Rowcount
                int ReportDetailRowCount = 10;
                // Row count defaults to 10 when not supplied; it is also the divisor when the
                // packet number is worked out below.
                if (requestDataDict.ContainsKey(ParadigmGateway.Utility.ParadigmStaticValue.DictKeyRowCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmGateway.Utility.ParadigmStaticValue.DictKeyRowCount]))
                    ReportDetailRowCount = Convert.ToInt32(requestDataDict[ParadigmGateway.Utility.ParadigmStaticValue.DictKeyRowCount]);

                //PacketCount
                int ReportDetailPacketCount = 0;
                // The packet value is stored as an offset in rows, row count times packet number,
                // for example 10 rows and packet 3 give 30.
                if (requestDataDict.ContainsKey(ParadigmGateway.Utility.ParadigmStaticValue.DictKeyPacketCount) && !string.IsNullOrEmpty(requestDataDict[ParadigmGateway.Utility.ParadigmStaticValue.DictKeyPacketCount]))
                    ReportDetailPacketCount = ReportDetailRowCount * Convert.ToInt32(requestDataDict[ParadigmGateway.Utility.ParadigmStaticValue.DictKeyPacketCount]);

                // Paged report flag
                bool isPagedReport = false;
                // The context is disposed at the end of this block, so both the report query and
                // the settlement update below must stay inside it; the settlement update reuses
                // this same context to track and save the changed rows.
                using (EMVTicketParadigmDataContext objEmvTktParadigmDataContext = new EMVTicketParadigmDataContext())
                {
                    IEnumerable<string> cities = new List<string>() { "00", "10", "76" };

                    // The stored procedure returns one row per transaction; these raw rows give
                    // the per-issuer counts, while dt3 below gives the summed amounts.
                    var dt = objEmvTktParadigmDataContext.usp_GetTotalReportTalriVik(userId, start, end, false).ToList();

                    // Collapses the rows to one entry per issuer and transaction type, for example
                    // three sales of 10.00, 20.00 and 5.00 for one issuer become a single sale
                    // entry with SalesAmount 35.00.
                    var dt3 = dt.GroupBy(s => new { s.CardIssuerName, s.TransactionType }).Select(grouped => new
                    {
                        CardIssuerName = grouped.FirstOrDefault().CardIssuerName,
                        TransactionType = grouped.FirstOrDefault().TransactionType,
                        SalesAmount = grouped.Sum(s => s.SalesAmount),
                        SalesTax = grouped.Sum(s => s.SalesTax),
                        MuncipalTax = grouped.Sum(s => s.MuncipalTax),
                        CashBack = grouped.Sum(s => s.CashBack),
                        SubTotal = grouped.Sum(s => s.SubTotal),
                        ServiceTax = grouped.Sum(s => s.ServiceTax),
                        ReducedStateTax = grouped.Sum(s => s.ReducedStateTax),
                        FoodTransactionAmount = grouped.Sum(s => s.FoodTransactionAmount),
                        NonTaxable1 = grouped.Sum(s => s.NonTaxable1),
                        NonTaxable2 = grouped.Sum(s => s.NonTaxable2),
                        NonTaxable3 = grouped.Sum(s => s.NonTaxable3),
                        NonTaxable4 = grouped.Sum(s => s.NonTaxable4),
                        NonTaxable5 = grouped.Sum(s => s.NonTaxable5)
                    }).ToList();

                    // Distinct issuer names in first-seen order; each one becomes exactly one row
                    // of the report, so c ends up equal to the number of issuers.
                    var CardIssuers = dt3.GroupBy(x => x.CardIssuerName).Select(group => group.FirstOrDefault()).Select(x => x.CardIssuerName).ToList();

                    StringBuilder outstr = new StringBuilder();
                    int c = 0;
                    double GrandSalesTaxTotal = 0;
                    double GrandMuncipalTaxTotal = 0;
                    double GrandServiceTaxTotal = 0;
                    decimal GrandReducedStateTaxTotal = 0;
                    decimal GrandFoodTotal = 0;
                    double GrandNonTaxableTotal1 = 0;
                    double GrandNonTaxableTotal2 = 0;
                    double GrandNonTaxableTotal3 = 0;
                    double GrandNonTaxableTotal4 = 0;
                    double GrandNonTaxableTotal5 = 0;

                    foreach (var cardItem in CardIssuers)
                    {
                        c++;

                        // Counts come from the raw rows, so each transaction adds one to its
                        // column no matter how many amount fields it carries.
                        var returnSaleCashBack = dt.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).ToList();
                        var returnReversalCashBack = dt.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText).ToList();
                        var returnRefundCashBack = dt.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText).ToList();

                        // The sale column sums SalesAmount, while the reversal and refund columns
                        // below sum SubTotal, so the two kinds of column are not taken from the
                        // same field.
                        var subCardTotalSALE = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.SalesAmount);
                        var subCardTotalREVERSAL = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText).Sum(x => x.SubTotal).GetValueOrDefault();
                        var subCardTotalREFUND = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText).Sum(x => x.SubTotal).GetValueOrDefault();

                        var subTotalCardCashBack = dt3.Where(x => x.CardIssuerName == cardItem).Sum(x => x.CashBack);

                        var subTotalSaleSalesTax = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.SalesTax).GetValueOrDefault();
                        // Reversals and refunds are pooled into one cancel figure per field, and
                        // the report shows sale minus cancel; for example a sales tax of 8.00 on
                        // sales with 1.00 reversed and 0.50 refunded prints 6.50.
                        var subTotalCancelSalesTax = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.SalesTax).GetValueOrDefault();

                        var subTotalSaleMuncipalTax = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.MuncipalTax).GetValueOrDefault();
                        var subTotalCancelMuncipalTax = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.MuncipalTax).GetValueOrDefault();

                        var subTotalSaleStateTax = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.ServiceTax).GetValueOrDefault();
                        var subTotalCancelStateTax = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.ServiceTax).GetValueOrDefault();

                        var subTotalSaleRedStateTax = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.ReducedStateTax).GetValueOrDefault();
                        var subTotalCancelRedStateTax = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.ReducedStateTax).GetValueOrDefault();

                        var subTotalSaleFoodblToTo = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.FoodTransactionAmount);
                        var subTotalCancelFoodblToTo = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.FoodTransactionAmount);

                        var subTotalSaleNonTaxable1 = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.NonTaxable1);
                        var subTotalCancelNonTaxable1 = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.NonTaxable1);

                        var subTotalSaleNonTaxable2 = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.NonTaxable2);
                        var subTotalCancelNonTaxable2 = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.NonTaxable2);

                        var subTotalSaleNonTaxable3 = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.NonTaxable3);
                        var subTotalCancelNonTaxable3 = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.NonTaxable3);

                        var subTotalSaleNonTaxable4 = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.NonTaxable4);
                        var subTotalCancelNonTaxable4 = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.NonTaxable4);

                        var subTotalSaleNonTaxable5 = dt3.Where(x => x.CardIssuerName == cardItem && x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText).Sum(x => x.NonTaxable5);
                        var subTotalCancelNonTaxable5 = dt3.Where(x => x.CardIssuerName == cardItem && (x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText || x.TransactionType == ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)).Sum(x => x.NonTaxable5);

                        // Net card total is sale minus reversal minus refund, for example 100.00 -
                        // 10.00 - 5.00 = 85.00.
                        var subCardTotal = subCardTotalSALE - subCardTotalREVERSAL - subCardTotalREFUND;

                        // Cash and the AX issuer still get their own row below, but their taxes
                        // and amounts are left out of every grand total; the cash check ignores
                        // case, the AX check does not.
                        GrandSalesTaxTotal = GrandSalesTaxTotal + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleSalesTax - subTotalCancelSalesTax) : 0);

                        GrandMuncipalTaxTotal = GrandMuncipalTaxTotal + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleMuncipalTax - subTotalCancelMuncipalTax) : 0);

                        GrandServiceTaxTotal = GrandServiceTaxTotal + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleStateTax - subTotalCancelStateTax) : 0);

                        // The reduced state tax and food grand totals are decimal while the other
                        // grand totals are double, so these two keep the decimal type of their
                        // source fields.
                        GrandReducedStateTaxTotal = GrandReducedStateTaxTotal + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleRedStateTax - subTotalCancelRedStateTax) : 0);
                        GrandFoodTotal = GrandFoodTotal + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleFoodblToTo - subTotalCancelFoodblToTo) : 0);

                        GrandNonTaxableTotal1 = GrandNonTaxableTotal1 + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleNonTaxable1 - subTotalCancelNonTaxable1) : 0);
                        GrandNonTaxableTotal2 = GrandNonTaxableTotal2 + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleNonTaxable2 - subTotalCancelNonTaxable2) : 0);
                        GrandNonTaxableTotal3 = GrandNonTaxableTotal3 + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleNonTaxable3 - subTotalCancelNonTaxable3) : 0);
                        GrandNonTaxableTotal4 = GrandNonTaxableTotal4 + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleNonTaxable4 - subTotalCancelNonTaxable4) : 0);
                        GrandNonTaxableTotal5 = GrandNonTaxableTotal5 + (!cardItem.ToLower().Equals("cash") && !cardItem.Equals(AllCardIssuers.AX.ToString()) ? (subTotalSaleNonTaxable5 - subTotalCancelNonTaxable5) : 0);

                        // A missing issuer name is written as the none placeholder so the row
                        // still has the same number of columns.
                        outstr.Append(String.IsNullOrEmpty(cardItem) ? ParadigmGateway.Utility.ParadigmStaticValue.ReportNullDataNone : Convert.ToString(cardItem));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        // Column order in each row is fixed: issuer, sale, reversal and refund
                        // counts, then the amounts in the order appended below; the reading side
                        // depends on this order, so new columns must go at the end.
                        outstr.Append(returnSaleCashBack.Count() == 0 ? 0 : returnSaleCashBack.Count());
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(returnReversalCashBack.Count() == 0 ? 0 : returnReversalCashBack.Count);
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(returnRefundCashBack.Count() == 0 ? 0 : returnRefundCashBack.Count);
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subCardTotalSALE));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subCardTotalREVERSAL));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subCardTotalREFUND));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalCardCashBack));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleSalesTax - subTotalCancelSalesTax));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleMuncipalTax - subTotalCancelMuncipalTax));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subCardTotal));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleStateTax - subTotalCancelStateTax));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleNonTaxable1 - subTotalCancelNonTaxable1));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleNonTaxable2 - subTotalCancelNonTaxable2));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleNonTaxable3 - subTotalCancelNonTaxable3));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleNonTaxable4 - subTotalCancelNonTaxable4));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleNonTaxable5 - subTotalCancelNonTaxable5));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleRedStateTax - subTotalCancelRedStateTax));
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportColumnSeperatorPipe);
                        outstr.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, subTotalSaleFoodblToTo - subTotalCancelFoodblToTo));

                        // Every row, including the last, ends with a comma; the trailing one is
                        // removed after the loop.
                        outstr.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportRowSeperatorComma);

                    }

                    var resultText = Convert.ToString(outstr);

                    // With no issuers the text is empty and LastIndexOf would return -1, which
                    // Remove cannot take, so the trim only runs on non-empty text.
                    if (!string.IsNullOrEmpty(resultText))
                        resultText = resultText.Remove(resultText.LastIndexOf(ParadigmGateway.Utility.ParadigmStaticValue.ReportRowSeperatorComma));

                    // Because isPagedReport stays false in this method, the count sent is always
                    // the number of issuer rows.
                    int itemCount = isPagedReport ? ReportDetailRowCount : c;

                    StringBuilder receiptbuffer = new StringBuilder();
                    // The response is a chain of tag and value pairs split by splitand, sent in a
                    // fixed tag order from 0 to 20; the first value 1 and the success text are
                    // constant because failures go through the catch block instead.
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag0);
                    receiptbuffer.Append(Convert.ToString(1));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag1);
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ReportQuerySucceed);
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag2);
                    receiptbuffer.Append(itemCount.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag3);
                    // The issuer rows are placed as one value under tag 3, with pipes between
                    // columns and commas between rows.
                    receiptbuffer.Append(resultText);
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag4);
                    receiptbuffer.Append(start.ToString(ParadigmGateway.Utility.ParadigmStaticValue.ReportDefaultDateTime));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag5);
                    // In the paged form the packet number is packets requested plus one, for
                    // example a row count of 10 and a packet count of 3 give 30 / 10 + 1 = 4; here
                    // it always sends 0.
                    receiptbuffer.Append(isPagedReport ? ((ReportDetailPacketCount / ReportDetailRowCount) + 1) : 0);
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag6);

                    double GrandTotalSaleWithoutIssuerAXCash = 0;

                    // With no issuer rows all the grand sums stay at 0 without querying dt3.
                    if (itemCount > 0)
                    {
                        // Net grand sale is sales minus reversal and refund subtotals, again
                        // leaving out cash and AX; for example 500.00 in sales with 40.00 reversed
                        // or refunded gives 460.00.
                        var dtSum = dt3.Where(rv => (rv.TransactionType.Equals(ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText) || rv.TransactionType.Equals(ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText)) && (rv.CardIssuerName != null && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString()))));

                        double SubTotalReversalRefund = 0;

                        if (dtSum.Count() > 0)
                            SubTotalReversalRefund = Convert.ToDouble(dtSum.Sum(x => x.SubTotal));

                        // The Count check before Sum keeps the value at 0 when no card sale rows
                        // match.
                        var SubTotalForReversalRefundSales = dt3.Where(rv => rv.TransactionType.Equals(ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));

                        double SubTotalSaleAmount = 0;

                        if (SubTotalForReversalRefundSales.Count() > 0)
                            SubTotalSaleAmount = SubTotalForReversalRefundSales.Sum(x => x.SalesAmount);

                        GrandTotalSaleWithoutIssuerAXCash = SubTotalSaleAmount - SubTotalReversalRefund;
                    }
                    else
                    {
                        GrandTotalSaleWithoutIssuerAXCash = 0;
                    }
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandTotalSaleWithoutIssuerAXCash));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag7);

                    double GrandNetSaleCountWithoutIssuerAXCash = 0;
                    if (itemCount > 0)
                    {
                        // This tag carries the gross card sale amount, not a count, with cash and
                        // AX left out.
                        var dtSale = dt3.Where(rv => rv.TransactionType.Equals(ParadigmGateway.Utility.ParadigmStaticValue.SaleShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (dtSale.Count() > 0)
                            GrandNetSaleCountWithoutIssuerAXCash = dtSale.Sum(x => x.SalesAmount);
                    }
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandNetSaleCountWithoutIssuerAXCash));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag8);

                    double GrandSubTotalCashRefund = 0;
                    if (itemCount > 0)
                    {
                        // Refund subtotal across card issuers only, with cash and AX left out.
                        var dtSaleForSubTotal = dt3.Where(rv => rv.TransactionType.Equals(ParadigmGateway.Utility.ParadigmStaticValue.RefundShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (dtSaleForSubTotal.Count() > 0)
                            GrandSubTotalCashRefund = Convert.ToDouble(dtSaleForSubTotal.Sum(x => x.SubTotal));
                    }

                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandSubTotalCashRefund));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag9);

                    double GrandSubTotalCashReversal = 0;
                    if (itemCount > 0)
                    {
                        // Reversal subtotal across card issuers only, with cash and AX left out.
                        var dtSaleForSubTotalCash = dt3.Where(rv => rv.TransactionType.Equals(ParadigmGateway.Utility.ParadigmStaticValue.ReversalShortText) && (!rv.CardIssuerName.ToLower().Equals("cash") && !rv.CardIssuerName.Equals(AllCardIssuers.AX.ToString())));
                        if (dtSaleForSubTotalCash.Count() > 0)
                            GrandSubTotalCashReversal = Convert.ToDouble(dtSaleForSubTotalCash.Sum(x => x.SubTotal));
                    }
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandSubTotalCashReversal));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag10);

                    double GrandCashback = 0;
                    if (itemCount > 0)
                    {
                        // Cash back is summed over every issuer and type, cash and AX included,
                        // unlike the other grand totals.
                        GrandCashback = dt3.Sum(x => x.CashBack);
                    }

                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandCashback));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag11);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandSalesTaxTotal));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag12);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandMuncipalTaxTotal));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag13);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandServiceTaxTotal));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag14);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandNonTaxableTotal1));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag15);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandNonTaxableTotal2));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag16);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandNonTaxableTotal3));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag17);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandNonTaxableTotal4));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag18);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandNonTaxableTotal5));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag19);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandReducedStateTaxTotal));
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.splitand.ToString());
                    receiptbuffer.Append(ParadigmGateway.Utility.ParadigmStaticValue.ResponseTag20);
                    receiptbuffer.Append(string.Format(ParadigmGateway.Utility.ParadigmStaticValue.FormatString2DecimalPlace, GrandFoodTotal));

                    // The report is built before the settlement flags are written, so the totals
                    // reflect the rows as they were before this call marked them settled.
                    response = Convert.ToString(receiptbuffer);

                    //******************** Online Reporting  *********************//

                    //Update IsSettled flag in the database in order to avoid duplicated report for the same time period    
                    var objSettledTransactionData = (from objTransactionInfo in objEmvTktParadigmDataContext.TransactionInfo
                                                     where objTransactionInfo.UserId.Equals(userId) && objTransactionInfo.IsSettled != true
                                                     select objTransactionInfo).ToList();

                    // Every unsettled transaction of the user is marked here, not only those
                    // between start and end, so older unsettled rows are also closed by this run.
                    foreach (TransactionInfo item in objSettledTransactionData)
                    {
                        item.IsSettled = true;
                        item.SettlementTime = DateTime.Now;
                    }

                    // The response text is already built at this point, but if saving fails the
                    // catch block replaces it with the error response, so the caller never gets
                    // totals for rows that were not marked as settled.
                    objEmvTktParadigmDataContext.SaveChanges();

                    //******************** Online Reporting done ***************//

                }
                ParadigmGateway.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {  //Generic exception handler
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);                
                // Any failure, including bad numbers in the request, a query error or a failed
                // save, yields the formatted error response instead of an exception.
                response = FormatErrorMesaageData(string.Empty);
            }
            return response;
        }
    }
}
