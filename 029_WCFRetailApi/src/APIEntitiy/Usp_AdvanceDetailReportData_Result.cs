/*
 * Plain record for one detail line: a trace number, card issuer, two transaction-type strings,
 * card digits and a non-nullable double Amount.
 */
namespace WCFRetailApi.APIEntitiy
{
    public class Usp_AdvanceDetailReportData_Result
    {
        public int SystemTrace { get; set; }
        public string CardIssuerName { get; set; }
        public string TransactionType { get; set; }
        public string TransactionType1 { get; set; }
        public string CardNumberDigits { get; set; }
        public double Amount { get; set; }
    }
}
