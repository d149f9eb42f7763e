/*
 * Summarizes one terminal batch, including counts, averages, keyed share, sales, returns and net,
 * all as strings. Only IsVerify is typed, and because it is nullable it keeps null distinct from
 * false.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchHistory_Result
    {
        public string MerchantID { get; set; }
        public string ReportDate { get; set; }
        public string TerminalNo { get; set; }
        public string BatchNumber { get; set; }
        public string PrepaidDiscount { get; set; }
        public string PercentKeyed { get; set; }
        public string AvgTran { get; set; }
        public string NoOfTrans { get; set; }
        public string Sales { get; set; }
        public string Returns { get; set; }
        public string Net { get; set; }
        public string IndustryType { get; set; }
        public bool? IsVerify { get; set; }
    }
}
