/*
 * Stores one batch summary record with no logic: owner and store identifiers, batch status and id,
 * effective date, description and a nullable total.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
    public partial class tblAchProfitStarReportBatch
    {
        public int ID { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<long> StoreId { get; set; }
        public string StoreKey { get; set; }
        public Nullable<int> EntityId { get; set; }
        /// <summary>
        /// Holds one nullable int despite the plural name, the same type as LocationId in
        /// tblAchProfitStarReport.
        /// </summary>
        public Nullable<int> locationIds { get; set; }
        public string BatchStatus { get; set; }
        public Nullable<System.DateTime> EffectiveDate { get; set; }
        public Nullable<long> BatchID { get; set; }
        public string Description { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
    }
}
