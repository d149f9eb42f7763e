/*
 * Carries one row of transaction data for a void: card account and expiry, system trace, date
 * text, merchant and terminal IDs, a nullable amount and the transaction ID.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class Usp_getElvibexUserDetailsforVoid_Result
    {
        public string AccountNumber { get; set; }
        public int SystemTrace { get; set; }
        public string Date { get; set; }
        public string CardExpiryDate { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public int TransactionID { get; set; }
    }
}
