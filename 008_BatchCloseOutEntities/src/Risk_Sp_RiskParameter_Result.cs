/*
 * Pairs a merchant ID with ExcessiveVolume, which is a nullable double rather than a decimal.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_RiskParameter_Result
    {
        public string MerchantID { get; set; }
        public Nullable<double> ExcessiveVolume { get; set; }
    }
}
