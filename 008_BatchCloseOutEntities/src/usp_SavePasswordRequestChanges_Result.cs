/*
 * Plain data holder for a password change request. ID, CreateDate and ExpiryDate are non-nullable,
 * so unset values read their type defaults rather than null, and nothing here compares ExpiryDate
 * with the current time.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class usp_SavePasswordRequestChanges_Result
    {
        public System.Guid ID { get; set; }
        public Nullable<int> Userid { get; set; }
        public bool IsSubUser { get; set; }
        public string OldPassword { get; set; }
        public string RequestType { get; set; }
        public string Status { get; set; }
        public System.DateTime CreateDate { get; set; }
        public System.DateTime ExpiryDate { get; set; }
        public Nullable<int> SubUserid { get; set; }
    }
}
