/*
 * Plain settable data with no logic, returning per-tax amounts, tip, food amount, a status code
 * and a backward-splitting value that is typed int, as it is in the request.
 */
namespace EMVTalrivik.Business
{
    public class SplitPaymentTicketResponse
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
