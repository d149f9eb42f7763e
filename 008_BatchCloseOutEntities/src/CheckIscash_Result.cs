/*
 * Carries one merchant's pricing flags and optional loan figures. The three discount and advance
 * flags are independent bools, and LoanAmount and Interest are decimals that may be null.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class CheckIscash_Result
    {
        public long ID { get; set; }
        public long MerchantID { get; set; }
        public string PricingTypeName { get; set; }
        public bool DailyDiscount { get; set; }
        public bool MonthlyDiscount { get; set; }
        public bool CashAdvance { get; set; }
        public string Tenure { get; set; }
        public Nullable<decimal> LoanAmount { get; set; }
        public Nullable<decimal> Interest { get; set; }
    }
}
