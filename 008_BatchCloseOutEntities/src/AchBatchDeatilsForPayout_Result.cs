using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Every field is nullable, so check values such as TotalAmount or BatchID before using them in
    /// a payout.
    /// </summary>
    public class AchBatchDeatilsForPayout_Result
    {
        /// <summary>
        /// Returns the UserId from AuthorisationDetail For Merchant or ISO
        /// </summary>
        public int? UserId { get; set; }

        public long? StoreId { get; set; }

        public int? EntityId { get; set; }

        /// <summary>
        /// Batch Id
        /// </summary>
        public long? BatchID { get; set; }

        public decimal? TotalAmount { get; set; }

        public string MerchantId { get; set; }

        public string AccountNumber { get; set; }

        public string RoutingNumber { get; set; }

        /// <summary>
        /// BatchDate
        /// </summary>
        public DateTime? BatchDate { get; set; }
    }
}
