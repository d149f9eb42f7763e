/*
 * Holds a merchant ID with three optional doubles; Difference is stored as given and never
 * computed from the other two.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BustOut_ZeroBatch_Result
    {
        public Nullable<double> Todays_Sale { get; set; }
        public Nullable<double> Todays_Return { get; set; }
        public Nullable<double> Difference { get; set; }
        public string MerchantID { get; set; }
    }
}
