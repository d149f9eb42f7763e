/*
 * Holds one row of a paged merchant list. It has the same members as
 * USP_GetActiveMerchants_Result, plus TotalRecord, and its UserId is nullable.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class USP_GetActiveMerchantsPaging_Result
    {
        /// <summary>
        /// TotalRecord sits on each row instance rather than on a list wrapper, so a page that
        /// comes back with no rows carries no total to read.
        /// </summary>
        public Nullable<int> TotalRecord { get; set; }
        public Nullable<int> UserId { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public Nullable<long> ID { get; set; }
        public string ApplicationID { get; set; }
        public string BusinessName { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public Nullable<bool> IsMerchantRegistered { get; set; }
        public Nullable<bool> IsUSBased { get; set; }
        public string BusinessAddress { get; set; }
    }
}
