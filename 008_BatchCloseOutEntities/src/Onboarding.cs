namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Onboarding
    {
        /// <summary>
        /// Key is TransactionId. MerchantID is a string here, while other entities type it as long.
        /// </summary>
        public int TransactionId { get; set; }
        public string MerchantID { get; set; }
        /// <summary>
        /// Nullable limit; null means no limit was recorded, which differs from zero.
        /// </summary>
        public Nullable<decimal> TransactionLimits { get; set; }
        public string PaymentMode { get; set; }
        public string TransactionType { get; set; }
        public string TransactionDetails { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public string ModifyBy { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
    }
}
