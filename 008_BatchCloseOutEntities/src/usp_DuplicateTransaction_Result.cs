/*
 * Holds a merchant and terminal pair with a nullable transaction count and a nullable double
 * total.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class usp_DuplicateTransaction_Result
    {
        public Nullable<double> total { get; set; }
        public Nullable<int> Transcount { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
    }
}
