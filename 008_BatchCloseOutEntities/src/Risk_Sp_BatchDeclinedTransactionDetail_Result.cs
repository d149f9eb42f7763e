/*
 * Carries one declined transaction row with file source, transaction code, card type, keyed
 * marker, authorization number, reason code and amount. All twelve fields are strings, so
 * TransAmount must be parsed before summing.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchDeclinedTransactionDetail_Result
    {
        public string ReportDate { get; set; } 
        public string MerchantID { get; set; } 
        public string MerchantName { get; set; } 
        public string TransactionDate { get; set; } 
        public string TransactionTime { get; set; } 
        public string FileSource { get; set; } 
        public string TransCode { get; set; } 
        public string CardType { get; set; } 
        public string Keyed { get; set; } 
        public string AuthNo { get; set; } 
        public string ReasonCode { get; set; } 
        public string TransAmount { get; set; } 
    }
}
