/*
 * Time zone lookup row holding GMT text, zone code, zone name, city and display name, a required
 * active flag and an optional creation date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MasterTimeZone
    {
        public int TimeZoneId { get; set; }
        public string TimeZoneGMT { get; set; }
        public string TimeZone { get; set; }
        public string TimeZoneName { get; set; }
        public string CityName { get; set; }
        public string DisplayName { get; set; }
        public bool IsActive { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
