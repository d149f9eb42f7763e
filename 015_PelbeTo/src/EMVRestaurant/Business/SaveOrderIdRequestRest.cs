/*
 * Bundles one payment step for an order: user, order and transaction identifiers, tender and
 * transaction type strings, and amounts, partial tax amounts and percentages. Every amount is a
 * non-nullable decimal, so a value taken from the nullable PartialPaymentResponse.RemainingAmount
 * needs an explicit choice for null, because C# will not convert decimal? to decimal implicitly
 * and casting a null one throws InvalidOperationException.
 */
namespace EMVRestaurant.Business
{
    public class SaveOrderIdRequestRest
    {
        public int UserId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal RemainingAmount { get; set; }
        public decimal TotalAmountNT { get; set; }
        public decimal RemainingAmountNT { get; set; }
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
        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        public string TenderType { get; set; }
        public decimal TransactionAmountRemaining { get; set; }
        public int Person { get; set; }
        public string TransactionType { get; set; }
        public decimal TipAmount { get; set; }
        public decimal TaxableAmount { get; set; }
    }
}
