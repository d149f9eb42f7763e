/*
 * Holds three nullable discount amounts and a description, tied to a merchant by the string
 * MerchantIdExt.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_ElviBexERRFeeCharge_Result
    {
        public Nullable<decimal> AMEXERROneDiscount { get; set; }
        public Nullable<decimal> AMEXERRTwoDiscount { get; set; }
        public Nullable<decimal> AMEXERRThreeDiscount { get; set; }
        public string Description { get; set; }
        public string MerchantIdExt { get; set; }
    }
}
