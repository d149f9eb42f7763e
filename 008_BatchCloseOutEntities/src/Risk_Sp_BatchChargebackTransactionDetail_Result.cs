/*
 * Carries one chargeback row: merchant, transaction date, card type, a type code with its
 * description, a reason code and text, and a disposition. All ten fields are strings, with no
 * typed dates.
 */
namespace BatchCloseOut.Entities
{
    public class Risk_Sp_BatchChargebackTransactionDetail_Result
    {
        public string ReportDate { get; set; } 
        public string MerchantID { get; set; } 
        public string MerchantName { get; set; } 
        public string TransactionDate { get; set; } 
        public string CardType { get; set; } 
        public string CBType { get; set; } 
        public string CBTypeDescription { get; set; } 
        public string ReasonCode { get; set; } 
        public string ReasonText { get; set; } 
        public string Disposition { get; set; } 
    }
}
