/*
 * Holds one summary row with no logic: a total amount for a merchant on a nullable entry date,
 * plus a nullable count cnt.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
    public partial class Usp_ACHProfitStarTransactionDuplicateAmountReport_Result
    {
        public decimal TotalAmount { get; set; }
        public Nullable<System.DateTime> EntryDate { get; set; }
        public string MerchantID { get; set; }
        public Nullable<int> cnt { get; set; }
    }
}
