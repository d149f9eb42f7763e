/*
 * Links a RequestId to a PushToken string with a creation date; IsDeleted is a nullable bool, so
 * it can be true, false or unset.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ApplePushTokenDetails
    {
        public long Id { get; set; }
        public string RequestId { get; set; }
        public string PushToken { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
    }
}
