/*
 * Records the pricing setup for one batch, identified by BatchNumber. The three Boolean flags and
 * CreatedDate are non-nullable, so an unset instance reads false and DateTime.MinValue, while
 * IsCashreserve can stay null.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class PayoutDataPricingType
    {
        public long Id { get; set; }
        public string BatchNumber { get; set; }
        public string PricingType { get; set; }
        public Boolean DailyDiscount { get; set; }
        public Boolean MonthlyDiscount { get; set; }
        public Boolean CashAdvance { get; set; }
        public string BundleType { get; set; }
        public string CreditType { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Elvibex_PricingType { get; set; }
        public bool? IsCashreserve { get; set; }
    }
}
