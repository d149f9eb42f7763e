/*
 * Holds one chargeback row for a merchant and payment scheme, with the received date and reason
 * code kept as text. Each amount string has a separate sign string beside it, and the counts are
 * nullable decimals.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class LocationAPMChargebackSummary
    {
        public int LocationAPMChargebackId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string PaymentScheme { get; set; }
        public string ReceivedDate { get; set; }
        public string ChargebackReasonCode { get; set; }
        public Nullable<decimal> ChargebackCount { get; set; }
        public string ChargebackSign { get; set; }
        public string ChargebackAmount { get; set; }
        /// <summary>
        /// The external fee has its own sign, count and amount, apart from the chargeback figures
        /// above.
        /// </summary>
        public string ExternalChargebackFeeSign { get; set; }
        public string ExternalChargebackFeeAmount { get; set; }
        public Nullable<decimal> ExternalChargebackFeeCount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
