/*
 * Carries one retrieval request row: dates received and due, reference number, reason code,
 * request type and amount. All eleven fields are strings, so DueDate must be parsed before any
 * date comparison.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchRetrievalTransactionDetail_Result
    {
        public string ReportDate { get; set; } 
        public string MerchantID { get; set; } 
        public string MerchantName { get; set; } 
        public string TransactionDate { get; set; } 
        public string DateRecieved { get; set; } 
        public string DueDate { get; set; } 
        public string CardType { get; set; } 
        public string ReferenceNo { get; set; } 
        public string ReasonCode { get; set; } 
        public string RequestType { get; set; } 
        public string TransAmount { get; set; } 
    }
}
