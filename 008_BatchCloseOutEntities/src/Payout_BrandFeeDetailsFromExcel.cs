/*
 * Holds one fee line for a merchant: a fee sequence code, a nullable transaction count and a
 * nullable rate, with nullable created and modified dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Payout_BrandFeeDetailsFromExcel
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public string FeeSequenceCode { get; set; }
        public Nullable<int> NoOfTransactions { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
