/*
 * Holds one transaction detail line in which every field is a string, including dates, times, the
 * amount and the card number. Dates and amounts must be parsed before any arithmetic or ordering,
 * because comparing date strings orders them by characters rather than by time.
 */
namespace BatchCloseOut.Entities
{
    public partial class Risk_Sp_KeyedTransactionDetail_KeyedWise_Result
    {
        public string TransactionID { get; set; }
        public string ReportDate { get; set; }
        public string MerchantID { get; set; }
        public string MerchantName { get; set; }
        public string BatchNo { get; set; }
        public string TransactionDate { get; set; }
        public string TransactionTime { get; set; }
        public string TransCode { get; set; }
        public string Keyed { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public string AuthNo { get; set; }
        public string TransAmount { get; set; }
        public string AVS_Flag { get; set; }
        public string AVS_Description { get; set; }
    }
}
