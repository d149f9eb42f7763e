/*
 * Reject summary per card type and currency for a load date in a hierarchy, holding a reject count
 * and an amount with its own sign string.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class FileTransactionRejectSummary
    {
        public int FileTransactionRejectId { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string LoadDate { get; set; }
        public string CurrencyCode { get; set; }
        public string CardType { get; set; }
        public string CardTypeDescription { get; set; }
        public decimal? RejectCount { get; set; }
        public string RejectAmountSign { get; set; }
        /// <summary>
        /// RejectAmount has no sign of its own; read RejectAmountSign with it.
        /// </summary>
        public decimal? RejectAmount { get; set; }
        public string Filler { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
