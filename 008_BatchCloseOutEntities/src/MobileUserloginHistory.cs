/*
 * Records one login event with the device, version and location details.
 */
using System;

namespace BatchCloseOut.Entities
{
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
        /// <summary>
        /// Latitute and Logitude are held as text, so reading them as numbers needs parsing by the
        /// caller.
        /// </summary>
        public string Latitute { get; set; }
        public string Logitude { get; set; }
        public bool IsSubuser { get; set; }
    }
}
