/*
 * Holds one ACH report batch for a store, entity and location, with its status, effective date,
 * batch id, description and nullable total.
 */
using System;

namespace MobileApp.DAL
{
    public class tblAchProfitStarReportBatch
    {
        public int ID { get; set; }
        public int? UserId { get; set; }
        public long? StoreId { get; set; }
        public string StoreKey { get; set; }
        public int? EntityId { get; set; }
        /// <summary>
        /// Holds a single nullable int, the same type as LocationId on the report line.
        /// </summary>
        public int? locationIds { get; set; }
        public string BatchStatus { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public long? BatchID { get; set; }
        public string Description { get; set; }
        public decimal? TotalAmount { get; set; }
    }
}
