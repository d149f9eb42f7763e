/*
 * Holds one card transaction's amount, time, account, expiry and authorization code. Amount and
 * time are nullable, and CardExpiryDate is kept as text.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class USP_GetTransactionDetails_Result
    {
        public string ElvibexTranscionId { get; set; }
        public string CardEntryMode { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string AccountNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string AuthCode { get; set; }
    }
}
