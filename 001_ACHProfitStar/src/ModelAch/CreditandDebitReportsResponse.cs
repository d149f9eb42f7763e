
namespace ACHProfitStar.ModelAch
{
    public class CreditandDebitReportsResponse
    {
        public string BatchStatus { get; set; }
        public System.DateTime EffectiveDate { get; set; }
        public long BatchID { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
    }
}
