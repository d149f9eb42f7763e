/*
 * Holds server report totals. The first five are nullable doubles and the last two nullable
 * decimals, so combining them in arithmetic needs an explicit conversion between double and
 * decimal.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetServerReportAmountNew_Result
    {
        public Nullable<double> SubTotal { get; set; }
        public Nullable<double> TotalSalesTax { get; set; }
        public Nullable<double> TotalMuncipalTax { get; set; }
        public Nullable<double> TotalTransactionAmount { get; set; }
        public Nullable<double> TotalTipAmount { get; set; }
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> FoodTransactionAmount { get; set; }
    }
}
