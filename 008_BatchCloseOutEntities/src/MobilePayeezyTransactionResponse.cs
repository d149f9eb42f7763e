/*
 * Holds the result of one Payeezy transaction: amount, currency, bank and gateway messages with
 * their response codes, correction id, method, request and response transaction ids, status, tag,
 * type, validation status and creation time.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobilePayeezyTransactionResponse
    {
        public int Id { get; set; }
        /// <summary>
        /// A decimal, so exact cents are kept, unlike the double amounts on split records.
        /// </summary>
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
