/*
 * Records one mapping between a transaction's actual merchant and terminal IDs (plus a
 * user-generated MID) and a second pair of US issuer merchant and terminal IDs, with the auth
 * code, trace, amount, time and type. TransactionID is a string here, not an int as on
 * TransactionInfo.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class USISSUERTRANSACTIONMAPPING
    {
        public int ID { get; set; }
        public string ActualMerchantID { get; set; }
        public string UserGeneratedMID { get; set; }
        public string ActualMerchantTerminalID { get; set; }
        public string USIssuerMerchantID { get; set; }
        public string USIssuerTerminalID { get; set; }
        public string Authcode { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionID { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
    }
}
