/*
 * Returns one share of a split bill: user and order identifiers, total and per-part amounts broken
 * into tax, tip and food, a status code string, and the backward-splitting value as an int.
 */
namespace EMVRestaurant.Business
{
    public class SplitPaymentResponse
    {
        public int UserId { get; set; }
        public string OrderId { get; set; }
        public decimal TransactionAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal StateTaxAmount { get; set; }
        public decimal MunicipalTaxAmount { get; set; }
        public decimal ReducedStateTaxAmount { get; set; }
        public decimal ServiceTaxAmount { get; set; }
        public decimal TipAmount { get; set; }
        public decimal FoodAmount { get; set; }
        public string StatusCode { get; set; }
        public int IsBackwardSplitting { get; set; }
    }
}
