namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class NormalAchFee
    {
        public int NormalAchFeeID { get; set; }
        public long merchantId { get; set; }
        public Nullable<decimal> TransFee { get; set; }
        public Nullable<decimal> DiscountFee { get; set; }
        public Nullable<bool> SameDayCredit { get; set; }
        public Nullable<decimal> SameDayCredit_Charge { get; set; }
        public Nullable<bool> EnstentFunding { get; set; }
        public string DiscountType { get; set; }
        /// <summary>
        /// The required flag sits beside the nullable ACHFlatTransactionFee amount, so the flag can
        /// be true while the amount is still null.
        /// </summary>
        public bool IsACHFlatTransactionFee { get; set; }
        public Nullable<decimal> ACHFlatTransactionFee { get; set; }
        public int LocationNumber { get; set; }
        public Nullable<decimal> MinFee { get; set; }
        public Nullable<decimal> MaxFee { get; set; }
    }
}
