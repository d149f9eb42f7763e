/*
 * Same layout as the keyed-count row but with decimal volumes; MTDKeyedPercent is still text that
 * the caller sets.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveKeyedTransactionsMTD_Volume_Result
    {
        public string MerchantID { get; set; }
        public Nullable<decimal> MTDKeyedTransVolume { get; set; }
        public Nullable<decimal> MTDTransVolume { get; set; }
        public string MTDKeyedPercent { get; set; }
    }
}
