/*
 * Holds a merchant's keyed and total counts as nullable ints; the percentage is a separate string,
 * not computed from them.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveKeyedTransactionsMTD_Result
    {
        public string MerchantID { get; set; }
        public Nullable<int> MTDKeyedTransCount { get; set; }
        public Nullable<int> MTDTransCount { get; set; }
        public string MTDKeyedPercent { get; set; }
    }
}
