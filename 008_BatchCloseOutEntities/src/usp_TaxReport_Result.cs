/*
 * Plain data holder for one user's payment and refund totals, split into taxed and untaxed
 * amounts, each a nullable double. None is computed from another here, so a null total must be
 * handled before summing.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_TaxReport_Result
    {
        public Nullable<int> userid { get; set; }
        public Nullable<double> PaymentNoTaxAmountotal { get; set; }
        public Nullable<double> PaymentNoTax { get; set; }
        public Nullable<double> PaymentTaxTotal { get; set; }
        public Nullable<double> PaymentTax { get; set; }
        public Nullable<double> RefundNoTaxTotal { get; set; }
        public Nullable<double> RefundNoTax { get; set; }
        public Nullable<double> RefundTaxTotal { get; set; }
        public Nullable<double> RefundTax { get; set; }
    }
}
