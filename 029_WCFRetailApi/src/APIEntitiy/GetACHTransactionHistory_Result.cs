/*
 * Carries one ACH transaction history row; unlike GetAPITransactionHistory_Result its
 * TransactionID and TransactionAmount are strings and its UserID is nullable, so callers must
 * parse them before arithmetic.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class GetACHTransactionHistory_Result
    {
        public string ResponseCode { get; set; }
        public string TransactionID { get; set; }
        public string TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public string AuthCode { get; set; }
        public string CardNumber { get; set; }
        public string PaymentMode { get; set; }
        public Nullable<int> UserID { get; set; }
    }
}
