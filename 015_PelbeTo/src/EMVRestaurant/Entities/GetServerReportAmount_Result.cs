/*
 * Carries per-server report totals, mixing nullable double and nullable decimal amounts.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class GetServerReportAmount_Result
    {
        public Nullable<double> SubTotal { get; set; }
        public Nullable<double> TotalSalesTax { get; set; }
        public Nullable<double> TotalMuncipalTax { get; set; }
        public Nullable<double> TotalTransactionAmount { get; set; }
        public Nullable<double> TotalTipAmount { get; set; }
        /// <summary>
        /// ReducedStateTax is a decimal, unlike the double totals above, so summing them needs an
        /// explicit cast, and any null operand makes the sum null.
        /// </summary>
        public Nullable<decimal> ReducedStateTax { get; set; }
        public Nullable<decimal> FoodTransactionAmount { get; set; }
    }
}
