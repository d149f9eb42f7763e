/*
 * Stores one ACH report batch per store and entity, with its status, effective date, description
 * and total; the same nullable long batch id appears as BatchId on tblAchProfitStarReport.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    [Table("tblAchProfitStarReportBatch")]
    public class tblAchProfitStarReportBatch
    {


        public int ID { get; set; }
        public int? UserId { get; set; }
        public long? StoreId { get; set; }
        public string StoreKey { get; set; }
        public int? EntityId { get; set; }
        public int? locationIds { get; set; }
        public string BatchStatus { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public long? BatchID { get; set; }
        public string Description { get; set; }
        public decimal? TotalAmount { get; set; }


    }
}
