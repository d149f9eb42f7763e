/*
 * Time zone list row keyed by AutoTimeZoneId, with zone, abbreviation-and-name, city, a nullable
 * active flag and an optional creation date.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MasterTimeZoneList
    {
        public int AutoTimeZoneId { get; set; }
        public string TimeZone { get; set; }
        public string AbbreviationAndName { get; set; }
        public string CityName { get; set; }
        public bool? IsActive { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
