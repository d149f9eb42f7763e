/*
 * Holds one batch row: submitted date and number, submitted amount, adjustments and chargebacks,
 * fees and funded amount, each kept as a string.
 */
namespace MobileApp.DAL
{
    public class Payout_AmountsFundedByBatchELVIBEX_Result
    {
        public string SubmittedDate { get; set; }
        public string BatchNumber { get; set; }
        public string SubmittedAmount { get; set; }
        public string Adjustments_Chargebacks { get; set; }
        public string FeesChaged { get; set; }
        public string FundedAmount { get; set; }
    }
}
