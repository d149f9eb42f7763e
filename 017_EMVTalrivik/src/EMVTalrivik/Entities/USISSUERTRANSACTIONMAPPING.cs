/*
 * Maps a transaction's actual merchant and terminal ids to a user-generated merchant id and to
 * US-issuer merchant and terminal ids. It also keeps the time, amount, auth code, trace and type.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USISSUERTRANSACTIONMAPPING
    {
        public int ID { get; set; }
        public string ActualMerchantID { get; set; }
        public string UserGeneratedMID { get; set; }
        public string ActualMerchantTerminalID { get; set; }
        public string USIssuerMerchantID { get; set; }
        public string USIssuerTerminalID { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string Authcode { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        /// <summary>
        /// TransactionID is a string here, unlike the int TransactionID on TransactionInfo.
        /// </summary>
        public string TransactionID { get; set; }
    }
}
