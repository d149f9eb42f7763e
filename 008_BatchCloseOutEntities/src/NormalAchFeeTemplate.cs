namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class NormalAchFeeTemplate
    {
        public int NormalAchFeeID { get; set; }
        public Nullable<decimal> TransFee { get; set; }
        public Nullable<decimal> DiscountFee { get; set; }
        public Nullable<bool> SameDayCredit { get; set; }
        public Nullable<decimal> SameDayCredit_Charge { get; set; }
        public Nullable<bool> EnstentFunding { get; set; }
        public string DiscountType { get; set; }
        public bool IsACHFlatTransactionFee { get; set; }
        public Nullable<decimal> ACHFlatTransactionFee { get; set; }
        public int LocationNumber { get; set; }
        public Nullable<decimal> MinFee { get; set; }
        public Nullable<decimal> MaxFee { get; set; }
        public Nullable<long> PricingTypeID { get; set; }
        /// <summary>
        /// Unlike the decimal fee fields, AverageTransaction is text and must be parsed before use
        /// in arithmetic.
        /// </summary>
        public string AverageTransaction { get; set; }
    }
}
