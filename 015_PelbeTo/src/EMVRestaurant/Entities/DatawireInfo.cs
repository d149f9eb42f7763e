/*
 * Entity row for one Datawire registration: its ID, the stored XML, and active and registered
 * flags, plus created and modified audit fields. Both flags are nullable, so an unset flag is
 * distinct from false.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class DatawireInfo
    {
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string DatawireID { get; set; }
        public string DatwireXml { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsRegistered { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
