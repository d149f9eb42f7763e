/*
 * Holds one row with user, merchant and terminal identifiers, an optional timestamp and a long RN.
 * UserId, TransactionDateTime and RN are all nullable.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMerchant_Result
    {
        public Nullable<int> UserId { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string MerchantType { get; set; }
        public Nullable<long> RN { get; set; }
    }
}
