/*
 * Carries one authorization detail row for a merchant. Every field, including the dates, amounts
 * and codes, is a string, so callers must parse dates and amounts before comparing or summing
 * them. The fields match Risk_Sp_BatchAuthorizationCardTransactionDetail_Result one for one.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchAuthTransactionDetail_Result
    {
        public string ReportDate { get; set; } 
        public string MerchantID { get; set; } 
        public string TransactionDate { get; set; } 
        public string TransactionTime { get; set; } 
        public string TransCode { get; set; } 
        public string Keyed { get; set; } 
        public string CardType { get; set; } 
        public string CardNumber { get; set; } 
        public string ExpDate { get; set; } 
        public string AuthNo { get; set; } 
        public string AuthAmount { get; set; } 
        public string TransAmount { get; set; } 
        public string AVS { get; set; } 
        public string AuthSource { get; set; } 
        public string CustID { get; set; } 
        public string MOTO { get; set; } 
    }
}
