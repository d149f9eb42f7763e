/*
 * Holds one batch detail line. Every amount is a non-nullable decimal that defaults to 0m, so the
 * class cannot tell a missing tax from a zero tax.
 */
namespace MobileApp.DAL
{
    public partial class usp_GetBatchDetailReport_Result
    {
        public string CardIssuer { get; set; }
        public int SystemTrace { get; set; }
        public string CardNumber { get; set; }
        public string TransactionType { get; set; }
        public decimal TipAmount { get; set; }
        public decimal Total { get; set; }
        public decimal StateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal MuncipalTax { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal CustomTax { get; set; }
    }
}
