/*
 * Holds a merchant and terminal pair with a nullable count of matching card transactions.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class Usp_DuplicateCardTransaction_Result
    {
        public string MerchantID { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public string TerminalID { get; set; }
    }
}
