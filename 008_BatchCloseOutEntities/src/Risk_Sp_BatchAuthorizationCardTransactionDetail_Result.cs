/*
 * Carries one authorization detail row with the same sixteen string fields, in the same order, as
 * Risk_Sp_BatchAuthTransactionDetail_Result. AuthAmount, TransAmount and the dates are strings, so
 * any total or date comparison needs parsing first, and the caller must handle a failed parse.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchAuthorizationCardTransactionDetail_Result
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
