/*
 * Holds one location's transaction reject summary: merchant and hierarchy identifiers, store and
 * external ids, load date, currency, card type, a reject count and a reject amount.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class LocationTransactionRejectSummary
    {
        public int LocationTransactionRejectId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string StoreNumber { get; set; }
        public string ExternalID { get; set; }
        /// <summary>
        /// LoadDate is a plain string, so this type does no date parsing or checking.
        /// </summary>
        public string LoadDate { get; set; }
        public string CurrencyCode { get; set; }
        public string CardType { get; set; }
        public string CardTypeDescription { get; set; }
        public decimal? RejectCount { get; set; }
        /// <summary>
        /// Sign of RejectAmount, kept as text beside the nullable decimal rather than folded into
        /// it.
        /// </summary>
        public string RejectAmountSign { get; set; }
        public decimal? RejectAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
