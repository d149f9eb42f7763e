/*
 * One report row per transaction type: count, total and taxes, mostly as double but
 * ReducedStateTax as decimal.
 */
namespace CashService.TransactionEntities
{
    public class TotalReportResponse
    {
        public string TransactionType { get; set; }
        public int? Count { get; set; }
        public double? TotalAmount { get; set; }
        public double? StateTax { get; set; }
        public double? MunicipalTax { get; set; }
        public decimal? ReducedStateTax { get; set; }
    }
}
