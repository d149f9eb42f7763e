/*
 * Holds one group's name, description, creator and modifier ids with their timestamps, and
 * nullable active and deleted flags that are independent, so both can be true at once.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class GroupMaintenance
    {
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public string Description { get; set; }
        public Nullable<System.DateTime> CreateOn { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsDeleted { get; set; }
    }
}
