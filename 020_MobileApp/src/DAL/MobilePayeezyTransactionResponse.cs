/*
 * Stores the reply to one transaction: amount, bank and gateway messages and codes, correction id,
 * currency, status and validation fields, tag and type. It keeps two separate transaction id
 * fields, RequestTransactionId and ResponseTransaction_Id. Codes and statuses are strings, so
 * checks against them are text comparisons.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobilePayeezyTransactionResponse
    {
        public int Id { get; set; }
        public Nullable<decimal> TransactionAmount { get; set; }
        public string BankMessage { get; set; }
        public string Bank_Resp_Code { get; set; }
        public string CorrectionId { get; set; }
        public string Currency { get; set; }
        public string Gateway_Message { get; set; }
        public string Gateway_Resp_Code { get; set; }
        public string Method { get; set; }
        public string Special_Payment { get; set; }
        public string RequestTransactionId { get; set; }
        public string ResponseTransaction_Id { get; set; }
        public string Transaction_Status { get; set; }
        public string Transaction_Tag { get; set; }
        public string TransactionType { get; set; }
        public string Validation_Status { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
