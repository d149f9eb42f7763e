/*
 * One row of a portfolio credits result. Dates, card numbers and batch numbers are strings, and
 * only TransactionAmount is numeric, a nullable decimal, so totals must skip nulls or count them
 * as zero.
 */
namespace BatchCloseOut.Entities
{
    public partial class PortfolioCredits_Result
    {
        public string ReportDate { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string CardType { get; set; }
        public string Keyed { get; set; }
        public string Matched { get; set; }
        public string CardNumber { get; set; }
        public string BatchNumber { get; set; }
        public string TransactionDate { get; set; }
        public decimal? TransactionAmount { get; set; }
    }
}
