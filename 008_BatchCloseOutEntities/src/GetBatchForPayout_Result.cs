/*
 * Carries one batch awaiting payout as plain settable properties with no behaviour; TotalAmount is
 * the only nullable value, so a missing total stays distinct from a zero total.
 */
namespace BatchCloseOut.Entities
{
    public class GetBatchForPayout_Result
    {
        public long BatchNumber { get; set; }
        public decimal? TotalAmount { get; set; }
        public string MerchantID { get; set; }
        public int UserID { get; set; }
        public string MerchantName { get; set; }
        public string MerchantAddress { get; set; }
        public string TerminalID { get; set; }
        public int IndustryID { get; set; }
        public bool IsChargeback { get; set; }
        public string MainMerchantId { get; set; }
    }
}
