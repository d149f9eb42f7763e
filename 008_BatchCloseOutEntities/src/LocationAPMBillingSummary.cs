/*
 * Holds one billing fee row for a merchant at a hierarchy level and payment scheme. The fee count
 * is a nullable decimal, while the rate, the sign and the amount are kept as strings.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationAPMBillingSummary
    {
        public int LocationAPMBId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string PaymentScheme { get; set; }
        public string FeeType { get; set; }
        public Nullable<decimal> FeeCount { get; set; }
        public string PerOccurrenceRate { get; set; }
        /// <summary>
        /// The sign is stored apart from TotalFeeAmount, so both must be read to get a signed fee.
        /// </summary>
        public string TotalFeeSign { get; set; }
        public string TotalFeeAmount { get; set; }
        public string FeeCurrency { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
