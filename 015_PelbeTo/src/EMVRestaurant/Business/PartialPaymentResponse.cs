/*
 * Carries the outcome of a partial payment: the order, per-part and running-total amounts, tax
 * amounts and percentages, tip totals, and status strings. Value-type members read 0 when a
 * producer leaves them unset, while strings read null.
 */
namespace EMVRestaurant.Business
{
    public class PartialPaymentResponse
    {
        public int UserId { get; set; }
        public string OrderId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// The only nullable amount here, so null (not set) can be told apart from a remaining
        /// balance of zero.
        /// </summary>
        public decimal? RemainingAmount { get; set; }
        public decimal TotalPartialAmount { get; set; }
        public decimal ActualPartialAmount { get; set; }
        public decimal PartialStateTaxAmount { get; set; }
        public decimal PartialMunicipalTaxAmount { get; set; }
        public decimal PartialReducedStateTaxAmount { get; set; }
        public decimal PartialServiceTaxAmount { get; set; }
        public decimal StateTaxPercentage { get; set; }
        public decimal MunicipalTaxPercentage { get; set; }
        public decimal ReducedStateTaxPercentage { get; set; }
        public decimal ServiceTaxPercentage { get; set; }
        public decimal FoodPercentage { get; set; }
        public decimal NonFoodPercentage { get; set; }
        public decimal TipAmount { get; set; }
        public string TaxType { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        /// <summary>
        /// IsPaymentCompleted, IsNonTaxable and IsBackwardSplitting are ints rather than bools, so
        /// readers compare them to a number instead of testing them as conditions.
        /// </summary>
        public int IsPaymentCompleted { get; set; }
        public decimal TransactionAmountRemaining { get; set; }
        public int Person { get; set; }
        public decimal TotalAmountNT { get; set; }
        public decimal RemainingAmountNT { get; set; }
        public int IsNonTaxable { get; set; }
        public decimal NonTaxableAmount { get; set; }
        public int IsBackwardSplitting { get; set; }
        public decimal TotalTip { get; set; }
        public decimal TotalStateTax { get; set; }
        public decimal TotalMunicipalTax { get; set; }
        public decimal TotalReducedStateTax { get; set; }
        public decimal TotalServicetax { get; set; }
    }
}
