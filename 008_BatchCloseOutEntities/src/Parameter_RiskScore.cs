namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class Parameter_RiskScore
    {
        /// <summary>
        /// Risk score for one parameter, merchant and batch.
        /// </summary>
        public int parariskscore_id { get; set; }
        public int parameter_id { get; set; }
        /// <summary>
        /// MerchantID is a string, while MerchantUniqueID is a nullable long; pick the right one
        /// when joining.
        /// </summary>
        public string MerchantID { get; set; }
        public string MerchantType { get; set; }
        public Nullable<decimal> Risk_Score { get; set; }
        public string Score_Type { get; set; }
        /// <summary>
        /// Nullable, so scores may exist outside a batch.
        /// </summary>
        public Nullable<long> BatchID { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<long> MerchantUniqueID { get; set; }
    }
}
