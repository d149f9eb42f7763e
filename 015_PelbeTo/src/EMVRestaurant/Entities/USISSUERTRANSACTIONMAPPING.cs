/*
 * Entity row that maps a transaction run under a US-issuer merchant and terminal back to the
 * actual merchant and terminal. It also holds the user-generated MID, the auth code, trace,
 * amount, type and time.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USISSUERTRANSACTIONMAPPING
    {
        public string ActualMerchantID { get; set; }
        public string ActualMerchantTerminalID { get; set; }
        public string Authcode { get; set; }
        /// <summary>
        /// SystemTrace is an int here, while TransactionID below is a string.
        /// </summary>
        public int SystemTrace { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        /// <summary>
        /// TransactionID is a string here, so matching it against the int
        /// TransactionInfo.TransactionID needs a conversion.
        /// </summary>
        public string TransactionID { get; set; }
        public string TransactionType { get; set; }
        public string USIssuerMerchantID { get; set; }
        public string USIssuerTerminalID { get; set; }
        public string UserGeneratedMID { get; set; }
    }
}
