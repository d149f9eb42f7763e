/*
 * Carries the fields for a void looked up by the int TransactionID. Its other seven properties
 * match Usp_GetElvibexVoidUserDetails_Result by name and type.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Usp_getElvibexUserDetailsforVoid_Result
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
