/*
 * Holds a summed total and a count per MerchantID and TerminalID. Both numbers are nullable, so
 * check HasValue before use.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_DuplicateTransaction_Result
    {
        public Nullable<double> total { get; set; }
        public Nullable<int> Transcount { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
    }
}
