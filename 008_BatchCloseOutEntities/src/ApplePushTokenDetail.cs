/*
 * Records a push token against a request id, with a creation time and a deleted flag that both
 * stay null until set.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ApplePushTokenDetail
    {
        public long Id { get; set; }
        public string RequestId { get; set; }
        public string PushToken { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
    }
}
