/*
 * Carries one card transaction row of a batch report, with merchant name and batch number. All
 * twelve fields are strings, including TransAmount and the dates, so numeric or date use needs
 * parsing.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchCardTransactionDetail_Result
    {
        public string ReportDate { get; set; } 
        public string MerchantID { get; set; } 
        public string MerchantName { get; set; } 
        public string BatchNo { get; set; } 
        public string TransactionDate { get; set; } 
        public string TransactionTime { get; set; } 
        public string TransCode { get; set; } 
        public string Keyed { get; set; } 
        public string CardType { get; set; } 
        public string AuthNo { get; set; } 
        public string TransAmount { get; set; } 
        public string ForeignCard { get; set; } 
    }
}
