/*
 * Holds one row listing a merchant's ID, name, address, remaining fee and payment mode; only
 * RemainingFee is numeric, and it is nullable.
 */
namespace BatchCloseOut.Entities
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Payout_RemainingMonthEndFeeCollection_Result
    {
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantAddress { get; set; }
        public Nullable<decimal> RemainingFee { get; set; }
        public string PaymentMode { get; set; }
    }
}
