/*
 * Carries the result of a tax calculation: totals, remaining amounts, the tax amounts for a
 * partial payment, each tax percentage, and status fields as text. It holds no logic.
 */
namespace GiftCardTransaction.Model
{
    public class CalculateTaxResponse
    {
        public int UserId { get; set; }
        public string OrderId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from a remaining amount of 0;
        /// TransactionAmountRemaining below is a plain decimal and has no such unset state.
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
        public decimal NonTaxableAmount { get; set; }
        public string TaxType { get; set; }
        public string Status { get; set; }
        public string StatusCode { get; set; }
        /// <summary>
        /// These flags are ints, while the request uses bool for IsNontaxable, so mapping between
        /// the two types needs an explicit conversion.
        /// </summary>
        public int IsNonTaxable { get; set; }
        public int IsPaymentCompleted { get; set; }
        public decimal TransactionAmountRemaining { get; set; }
        public int Person { get; set; }
        public int IsBackwardSplitting { get; set; }
    }
}
