/*
 * Holds the count and total for one card type within a batch, linked by the nullable
 * BatchDetailsId with no navigation property.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class BatchCardDetail
    {
        public int BatchCardDetailsId { get; set; }
        public Nullable<int> BatchDetailsId { get; set; }
        public Nullable<int> CardCount { get; set; }
        public Nullable<decimal> CardTotal { get; set; }
        public string CardType { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
