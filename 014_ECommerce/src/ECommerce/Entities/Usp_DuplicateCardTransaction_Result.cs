/*
 * Holds a count per MerchantID and TerminalID pair; TotalCount is nullable, so read it with
 * HasValue or ??.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class Usp_DuplicateCardTransaction_Result
    {
        public string MerchantID { get; set; }
        public Nullable<int> TotalCount { get; set; }
        public string TerminalID { get; set; }
    }
}
