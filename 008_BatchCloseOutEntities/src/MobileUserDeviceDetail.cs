/*
 * Links a device, by its UUID and operating system, to an optional user; IsOwner defaults to false
 * when unset.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MobileUserDeviceDetail
    {
        public int Id { get; set; }
        public string DeviceUUID { get; set; }
        public string OperatingSystem { get; set; }
        public Nullable<int> UserId { get; set; }
        public bool IsOwner { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
