/*
 * Chargeback summary record per payment scheme and reason code in a hierarchy. Each amount is
 * paired with its own sign field.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileAPMChargebackSummary
    {
        public int FileAPMChargebackID { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string PaymentScheme { get; set; }
        public string ReceivedDate { get; set; }
        public string ChargebackReasonCode { get; set; }
        /// <summary>
        /// Counts are nullable decimals while the amounts stay strings next to their sign fields,
        /// so a signed total has to be built from both.
        /// </summary>
        public decimal? ChargebackCount { get; set; }
        public string ChargebackSign { get; set; }
        public string ChargebackAmount { get; set; }
        public string ExternalChargebackFeeSign { get; set; }
        public string ExternalChargebackFeeAmount { get; set; }
        public decimal? ExternalChargebackFeeCount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
