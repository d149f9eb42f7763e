/*
 * A pricing condition row: an average ticket as text, two required flags, and optional created and
 * updated dates.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class PricingTemplatesConditionsMaster
    {
        public int ConditionId { get; set; }
        public string AverageTicket { get; set; }
        public bool CashDiscount { get; set; }
        public bool AnalyzerExecuted { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
