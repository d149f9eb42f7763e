/*
 * Plain data holder for one tax line; Percentage is a decimal while TotalTax is a double, so
 * combining them needs an explicit conversion.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_MobileItemTaxDetails_Result
    {
        public Nullable<int> TaxId { get; set; }
        public string TaxName { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public Nullable<double> TotalTax { get; set; }
    }
}
