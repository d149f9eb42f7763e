/*
 * Holds a batch's sale, return and difference amounts as nullable decimals; Difference is stored
 * as given and is not computed from the other two here.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_NegativeBatch_Result
    {
        public Nullable<decimal> Todays_Sale { get; set; }
        public Nullable<decimal> Todays_Return { get; set; }
        public Nullable<decimal> Difference { get; set; }
        public string MerchantID { get; set; }
        public string BatchNumber { get; set; }
        public string BatchDate { get; set; }
    }
}
