/*
 * Carries four tax totals as nullable decimals. Any of them may be null, so a sum should
 * substitute 0 explicitly, for example with GetValueOrDefault.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class USP_FinalReceiptDataForSplitFunctionality_Result
    {
        public Nullable<decimal> TStateTax { get; set; }
        public Nullable<decimal> TMuniTax { get; set; }
        public Nullable<decimal> TReduceStateTax { get; set; }
        public Nullable<decimal> TServiceTax { get; set; }
    }
}
