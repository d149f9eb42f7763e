/*
 * Holds one reset request keyed by a Guid. CreateDate and ExpiryDate are non-nullable DateTimes
 * that read DateTime.MinValue if never set, while Userid and SubUserid may be null.
 */
namespace MobileApp.DAL
{
    using System;
    
    
    public partial class usp_GetResetRequestDetails_Result
    {
        public string Username { get; set; }
        public System.Guid ID { get; set; }
        public Nullable<int> Userid { get; set; }
        public bool IsSubUser { get; set; }
        public string OldPassword { get; set; }
        public string RequestType { get; set; }
        public string Status { get; set; }
        public Nullable<int> SubUserid { get; set; }
        public System.DateTime CreateDate { get; set; }
        public System.DateTime ExpiryDate { get; set; }
    }
}
