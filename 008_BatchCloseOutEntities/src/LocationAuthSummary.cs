/*
 * Holds authorization totals for one merchant location, card type and BIN, with an int id. For
 * each outcome (approved, declined, referral, reversals, retries and other) it keeps a nullable
 * count, a sign string and a nullable amount. A signed value therefore needs the amount together
 * with its sign. CreatedOn is nullable, so a row can lack a creation time.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationAuthSummary
    {
        public int LocationAuthSummaryId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        public string CurrencyCode { get; set; }
        public string CardType { get; set; }
        public string BINNumber { get; set; }
        public Nullable<decimal> ApprovedCount { get; set; }
        /// <summary>
        /// Each amount is stored apart from its sign, so amounts should be summed only after the
        /// matching sign field is applied.
        /// </summary>
        public string ApprovedAmountSign { get; set; }
        public Nullable<decimal> ApprovedAmount { get; set; }
        public Nullable<decimal> DeclinedCount { get; set; }
        public string DeclinedAmountSign { get; set; }
        public Nullable<decimal> DeclinedAmount { get; set; }
        public Nullable<decimal> ReferralCount { get; set; }
        public string ReferralAmountSign { get; set; }
        public Nullable<decimal> ReferralAmount { get; set; }
        public Nullable<decimal> ReversalsCount { get; set; }
        public string ReversalsAmountSign { get; set; }
        public Nullable<decimal> ReversalsAmount { get; set; }
        public Nullable<decimal> RetriesCount { get; set; }
        public string RetriesAmountSign { get; set; }
        public Nullable<decimal> RetriesAmount { get; set; }
        public Nullable<decimal> OtherCount { get; set; }
        public string OtherAmountSign { get; set; }
        public Nullable<decimal> OtherAmount { get; set; }
        /// <summary>
        /// TotalCount has no matching sign or amount, unlike the outcome groups above.
        /// </summary>
        public Nullable<decimal> TotalCount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
