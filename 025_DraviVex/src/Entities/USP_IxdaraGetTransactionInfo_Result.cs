/*
 * Holds one transaction row: id, auth code, reply message and a nullable timestamp that reads null
 * when unset.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_IxdaraGetTransactionInfo_Result
    {
        public int TransactionID { get; set; }
        public string AuthCode { get; set; }
        public string ApprovedOrDeclinedMessage { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
    }
}
