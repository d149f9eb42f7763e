/*
 * Holds per-card-type counts and totals for one batch. BatchDetailsId and the virtual BatchDetails
 * property link each row to its BatchDetails summary.
 */
using System;

namespace CashService.Entities
{
    public class BatchCardDetails
    {
        public int BatchCardDetailsId { get; set; }
        public int? BatchDetailsId { get; set; }
        public int? CardCount { get; set; }
        public decimal? CardTotal { get; set; }
        public string CardType { get; set; }
        public DateTime? CreatedOn { get; set; }

        public virtual BatchDetails BatchDetails { get; set; }
    }
}
