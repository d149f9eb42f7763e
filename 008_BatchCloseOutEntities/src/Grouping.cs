/*
 * Holds per-merchant percentages: two nullable group percentages, plus non-nullable
 * KeyedPercentage and SwippedPercentage that read 0 when unset.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Grouping
    {
        public int Id { get; set; }
        public string MerchantId { get; set; }
        public Nullable<decimal> Group1Percentage { get; set; }
        public Nullable<decimal> Group2Percentage { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public decimal KeyedPercentage { get; set; }
        public decimal SwippedPercentage { get; set; }
    }
}
