/*
 * Tracks a device serial number with its device name, a used flag and a country flag, both false
 * by default, and nullable timestamps.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MasterSerialNumber
    {
        public int Id { get; set; }
        public string SerialNumber { get; set; }
        public bool IsUsed { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public bool IsUsa { get; set; }
        public string DeviceName { get; set; }
    }
}
