/*
 * Summarizes one merchant, batch and terminal with debit and credit quantities and amounts. All
 * four are non-nullable decimals that read 0 when unset, keyed by a long BatchID.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ACHAnalysis_Result
    {
        public int UserId { get; set; } 
        public string MerchantName { get; set; } 
        public string MerchantID { get; set; } 
        public long BatchID { get; set; }
        public decimal QuantityDebit { get; set; }
        public decimal QuantityCredit { get; set; }
        public decimal AmountDebit { get; set; }
        public decimal AmountCredit { get; set; }
        public string TerminalID { get; set; } 
    }
}
