/*
 * Holds four status counts in one row. Each count is Nullable<int>, so summing them gives null if
 * any count is null, unless GetValueOrDefault() is used on each.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class USP_GetMerchantsCount_Result
    {
        public Nullable<int> FirstActive { get; set; }
        public Nullable<int> Active { get; set; }
        public Nullable<int> Inactive { get; set; }
        public Nullable<int> Closed { get; set; }
    }
}
