/*
 * Plain data holder for one tax report line; per, taxAmt and Total_Amt are nullable doubles, and
 * none is derived from another here.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_TaxDetailsReport_Result
    {
        public Nullable<int> TaxID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string TaxName { get; set; }
        public Nullable<double> per { get; set; }
        public Nullable<double> taxAmt { get; set; }
        public Nullable<double> Total_Amt { get; set; }
    }
}
