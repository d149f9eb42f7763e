/*
 * Builds two reports of approved transactions for one user and date range, each from its own
 * stored procedure and its own data context. The detail report maps rows to results and splits
 * them by response code into reversal, cash and other groups. It keeps the five newest rows of
 * each group and filters the reversal and other groups by card type. It then renames issuers on
 * debit, credit and EBT rows. The total report groups rows by transaction and card type, folds
 * them into one SalesTotal per transaction type, and reads sale, reversal and combined figures
 * from those totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EMVTalrivik.Entities;
using ParadigmGateway.Utility;

namespace ParadigmGateway.Business
{
    public static partial class TalriVikReport
    {
        /// <summary>
        /// Returns null when no rows pass the filter. Otherwise it returns at most fifteen entries:
        /// up to five other rows, then up to five reversal rows, then up to five cash rows.
        /// </summary>
        public static List<GetDetailReportBasedOnCardResult> GetDetailReportBasedOnCard(DateTime _startDate, DateTime _endDate, int _userId, ParadigmGateway.ReceiptService.ReceiptServiceClient proxy)
        {
            var db = new EMVTicketParadigmDataContext();

            // Arguments reach the procedure as user, end date, start date. Rows without a
            // transaction time or account number, or not approved, are dropped before grouping.
            var detailedTalriVikResults = db.usp_GetDetailReportTalrivik(_userId, _endDate, _startDate).Where(x => x.TransDateTime != null && x.AccountNumber != null && x.IsApproved == true).ToList();

            List<GetDetailReportBasedOnCardResult> RowElements = null;
            List<GetDetailReportBasedOnCardResult> repeatData = null;
            List<GetDetailReportBasedOnCardResult> singleData = null;
            List<GetDetailReportBasedOnCardResult> cashData = null;
            int minRowElements = 5;
            List<string> responseIds = detailedTalriVikResults
            .Select(item => item.ResponseId).ToList();

            // The response id list serves only as an emptiness check, so zero rows yield null
            // rather than an empty list.
            if (responseIds != null && responseIds.Count > 0)
            {
                // CardIssuerType is the CardIssuer member name for the stored id (id 2 gives
                // "Visa"), and Code keeps the same id as an int.
                RowElements = detailedTalriVikResults
                       .Select(item => new GetDetailReportBasedOnCardResult
				       { 
                                Amount = item.TicketAmount.ToDouble(),
                                LocationCode = item.DepartmentNo,                                
                                CardIssuerType = ((CardIssuer)item.CardIssuerId).ToString(),
                                ResponseTime = item.TransDateTime.ToDateTime(),
                                Code = Convert.ToInt32(item.CardIssuerId),
                                ResponseId = item.ResponseId,
                                TransactionTypeCode = item.TransactionCode

                       })

                       .ToList();
                if (RowElements != null && RowElements.Count > 0)
                {
                    // Each group is sorted newest first before capping, so Take keeps the most
                    // recent rows; a row whose ResponseCode is neither reversal nor cash text
                    // lands in singleData.
                    repeatData = RowElements.Where(x => x.ResponseCode == ParadigmStaticValue.ReversalShortText).OrderByDescending(x => x.ResponseTime.ToDateTime()).ToList();
                    singleData = RowElements.Where(x => x.ResponseCode != ParadigmStaticValue.ReversalShortText && x.ResponseCode != ParadigmStaticValue.CashShortText).OrderByDescending(x => x.ResponseTime.ToDateTime()).ToList();
                    cashData = RowElements.Where(x => x.ResponseCode == ParadigmStaticValue.CashShortText).OrderByDescending(x => x.ResponseTime.ToDateTime()).ToList();
                    // Example: eight other rows shrink to the five newest, and a group of five or
                    // fewer stays whole.
                    if (singleData != null && singleData.Count > minRowElements)
                    {
                        singleData = singleData.Take(minRowElements).ToList();
                    }
                    if (repeatData != null && repeatData.Count > minRowElements)
                    {
                        repeatData = repeatData.Take(minRowElements).ToList();
                    }
                    if (cashData != null && cashData.Count > minRowElements)
                    {
                        cashData = cashData.Take(minRowElements).ToList();
                    }
                }

                // A row from the other or reversal groups survives only if its CardType contains
                // one of the Constants.cardType entries as a substring. Cash rows are appended
                // without that check.
                var RowElementsFiltered = singleData.Where(x => Constants.cardType.Any(y => x.CardType.Contains(y)))
                .Concat(repeatData.Where(x => Constants.cardType.Any(y => x.CardType.Contains(y))))?.ToList();
             
                RowElementsFiltered?.AddRange(cashData);

                List<IssuerWiseProperties> issuerProperty = GetIssuerProperties();
                // Renaming walks every mapped row, not only the returned ones. It matches CardType
                // exactly against Debit, Credit or EBT and CardIssuerType case-insensitively. The
                // first matching issuer supplies ReportCardName; with no match, the enum name
                // stays.
                foreach(GetDetailReportBasedOnCardResult entry in RowElements.Where(x=>x.CardType == "Debit" || x.CardType == "Credit" || x.CardType == "EBT"))
                {
                    IssuerWiseProperties issuer = issuerProperty.Where(x => x.CardIssuerType.ToLower().Equals(entry.CardIssuerType.ToLower())).FirstOrDefault();
                    entry.CardIssuerType = issuer == null ? entry.CardIssuerType : issuer.ReportCardName;
                }
                return RowElementsFiltered;
            }
            else
            {
                return null;
            }
        }

        public static ReportWithCountProperty GetTotalReport(DateTime _startDate, DateTime _endDate, int _userId)
        {
            var db = new EMVTicketParadigmDataContext();

            // The first grouping yields one entry per transaction type and card type pair, holding
            // its row count and TicketAmount sum.
            var talriVikTotalReport = db.usp_GetTotalReportTalriVik(_userId, _endDate, _startDate).Where(x => x.TransDateTime != null && x.IsApproved == true)
            .GroupBy(g => new { g.TransactionType, g.CardType })
            .Select(s =>
            {
                return new
                {
                    TransactionType = s.Key.TransactionType,
                    CardType = s.Key.CardType,

                    GrandTotalCount = s.Count(),
                    GrandTotalAmount = s.Select(x => x.TicketAmount).Sum()
                };
            })
            .GroupBy(g => g.TransactionType)
            .Select(s =>
            {
                // Each outer group holds a single transaction type, so only its own count and
                // amount pair is non-zero. The counts are card-type entries, not rows: Sale rows
                // of Credit (3 rows, 30) and Debit (2 rows, 20) give SaleCount 2, SaleAmount 50,
                // GrandTotalCount 2 and GrandTotalAmount 50.
                return new SalesTotal
                {
                    CardType = string.Empty,
                    TransactionType = s.Key,
                    SaleCount = s.Where(w => w.TransactionType == ParadigmStaticValue.SaleShortText).Count(),
                    SaleAmount = (double)s.Where(w => w.TransactionType == ParadigmStaticValue.SaleShortText).Select(x => x.GrandTotalAmount).Sum(),
                    ReversalCount = s.Where(w => w.TransactionType == ParadigmStaticValue.ReversalShortText).Count(),
                    ReversalAmount = (double)s.Where(w => w.TransactionType == ParadigmStaticValue.ReversalShortText).Select(x => x.GrandTotalAmount).Sum(),
                    CashSaleCount = s.Where(w => w.TransactionType == ParadigmStaticValue.CashShortText).Count(),
                    CashSaleAmount = (double)s.Where(w => w.TransactionType == ParadigmStaticValue.CashShortText).Select(x => x.GrandTotalAmount).Sum(),
                    GrandTotalCount = s.Count(),
                    GrandTotalAmount = s.Select(x => x.GrandTotalAmount).Sum()

                };
            }).ToList();

            // At most one SalesTotal exists per type, so each Max returns that entry's value, or 0
            // when the type is absent. totalCount and totalAmount take the larger of the sale and
            // cash entries, not their sum: sale 2 and cash 1 give 2.
            return new ReportWithCountProperty
            {
                saleTotal = talriVikTotalReport.Where(x => x.TransactionType == ParadigmStaticValue.SaleShortText).ToList(),
                reversalCount = talriVikTotalReport.Where(x => x.TransactionType == ParadigmStaticValue.ReversalShortText).Select(x => x.ReversalCount).DefaultIfEmpty(0).Max(),
                reversalAmount = talriVikTotalReport.Where(x => x.TransactionType == ParadigmStaticValue.ReversalShortText).Select(x => x.ReversalAmount).DefaultIfEmpty(0).Max(),
                totalCount = talriVikTotalReport.Where(x => x.TransactionType == ParadigmStaticValue.SaleShortText || x.TransactionType == ParadigmStaticValue.CashShortText)
                .Select(x => x.GrandTotalCount).DefaultIfEmpty(0).Max(),
                totalAmount = talriVikTotalReport.Where(x => x.TransactionType == ParadigmStaticValue.SaleShortText || x.TransactionType == ParadigmStaticValue.CashShortText)
                .Select(x => x.GrandTotalAmount).DefaultIfEmpty(0).Max(),
            };
        }
    }
}
