/*
 * Holds five nullable double totals for a server report. An unset total stays null, not 0, until
 * assigned.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetServerReportAmountTest_Result
    {
        public Nullable<double> SubTotal { get; set; }
        public Nullable<double> TotalSalesTax { get; set; }
        public Nullable<double> TotalMuncipalTax { get; set; }
        public Nullable<double> TotalTransactionAmount { get; set; }
        public Nullable<double> TotalTipAmount { get; set; }
    }
}
