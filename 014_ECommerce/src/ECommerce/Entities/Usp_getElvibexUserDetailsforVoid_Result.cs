/*
 * Holds one transaction's card account, expiry, trace number, date, merchant and terminal ids and
 * amount. Among the numbers, only TransactionAmount may be null.
 */
namespace ECommerce.Entities
{
    using System;
    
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
