/*
 * Row shape that USP_FinalReceiptDataForSplitFunctionality returns for an order and person. It
 * holds four nullable tax totals, and each one is null when the procedure yields no value for it.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_FinalReceiptDataForSplitFunctionality_Result
    {
        public Nullable<decimal> TMuniTax { get; set; }
        public Nullable<decimal> TReduceStateTax { get; set; }
        public Nullable<decimal> TServiceTax { get; set; }
        public Nullable<decimal> TStateTax { get; set; }
    }
}
