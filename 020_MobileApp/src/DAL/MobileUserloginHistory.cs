/*
 * Stores one login event for a user or sub-user: when it happened, the device with its id and
 * version, the application version, and position values kept as text.
 */
namespace MobileApp.DAL
{
    using System;
    
    public class MobileUserloginHistory
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> LoggedinDateTime { get; set; }
        public string Device { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string DeviceUUID { get; set; }
        public string DeviceVersion { get; set; }
        public string ApplicationVersion { get; set; }
        public string Latitute { get; set; }
        public string Logitude { get; set; }
        public bool IsSubuser { get; set; }
    }
}
