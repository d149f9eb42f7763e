/*
 * Has the same seven totals as GetServerReportAmountNew_Result. Double and decimal values cannot
 * be added without a cast, so adding TotalTransactionAmount to FoodTransactionAmount needs a
 * conversion first.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GetServerReportAmount_Result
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
