using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Void lookup row keyed by Elvibex transaction id instead of TransactionID.
    /// </summary>
    public class Usp_GetElvibexVoidUserDetails_Result
    {
        public string AccountNumber { get; set; }
        public int SystemTrace { get; set; }
        public string Date { get; set; }
        public string CardExpiryDate { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        /// <summary>
        /// Nullable double amount; check HasValue first.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public string ElvibexTranscionId { get; set; }
    }
}
