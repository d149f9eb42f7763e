/*
 * Time zone lookup row that also holds its linked users.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class TimeZoneList
    {
        public TimeZoneList()
        {
            // Starting with an empty set means Users is never null on a new instance, so callers
            // can add without a null check.
            this.Users = new HashSet<User>();
        }
        public int TimeZoneID { get; set; }
        public string DisplayName { get; set; }
        public string Value { get; set; }
        public bool Active { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public virtual ICollection<User> Users { get; set; }
    }
}
