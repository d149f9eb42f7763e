/*
 * Returns one merchant's tax and amount totals for a tender type; amounts are nullable decimals,
 * and ErrorDetails carries any error text.
 */
namespace CashService.TransactionEntities
{
    public class TenderSummeryResponse
    {
        public string MerchantId { get; set; }
        public string TenderType { get; set; }
        public decimal? StateTax { get; set; }
        public decimal? MuncipalTax { get; set; }
        public decimal? ReducedStateTax { get; set; }
        public decimal? TotalAmount { get; set; }
        public string ErrorDetails { get; set; }
    }
}
