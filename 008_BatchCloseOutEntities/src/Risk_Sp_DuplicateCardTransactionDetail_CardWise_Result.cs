/*
 * Holds one transaction row made of fifteen strings, with date and time as separate fields and the
 * amount as text; nothing here parses or joins them.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_DuplicateCardTransactionDetail_CardWise_Result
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
        /// <summary>
        /// ForeignCard is a string rather than a bool, so it keeps whatever text was assigned.
        /// </summary>
        public string ForeignCard { get; set; }
        public string CountryCode { get; set; }
    }
}
