/*
 * One settlement report line: a transaction type, its count and a nullable total.
 */
using System;

namespace CashService.TransactionEntities
{
    public class SettlementReportResponse
    {
        public int Count { get; set; }
        public Nullable<double> Total { get; set; }
        public string TransactionType { get; set; }
    }
}
