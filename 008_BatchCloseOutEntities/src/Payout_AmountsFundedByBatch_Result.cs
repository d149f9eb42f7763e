/*
 * Holds one batch row of submitted, third-party, adjustment, fee and funded amounts as text.
 * PayoutStatementAmounFunded carries the same seven properties plus merchant, period and terminal
 * fields.
 */
namespace BatchCloseOut.Entities
{
    public class Payout_AmountsFundedByBatch_Result
    {
        public string SubmittedDate { get; set; }
        public string BatchNumber { get; set; }
        public string SubmittedAmount { get; set; }
        public string ThirdPartyTransactions { get; set; }
        public string Adjustments_Chargebacks { get; set; }
        public string FeesChaged { get; set; }
        public string FundedAmount { get; set; }
    }
}
