/*
 * Holds an optional AccountId, which is null when no number was set, and a string named result.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMerchantAccountId_Result
    {
        public Nullable<int> AccountId { get; set; }
        public string result { get; set; }
    }
}
