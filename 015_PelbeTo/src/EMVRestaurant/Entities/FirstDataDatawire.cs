/*
 * Links a FirstDataId to a DatawireId, with one related DatawireInfo and a set of UserFirstdata
 * entries.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class FirstDataDatawire
    {
        public FirstDataDatawire()
        {
            // Because the set starts empty, a new instance can take UserFirstdata entries at once
            // without a null check.
            this.UserFirstdata = new HashSet<UserFirstdata>();
        }
    
        public string FirstDataId { get; set; }
        public string DatawireId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    
        public virtual DatawireInfo DatawireInfo { get; set; }
        public virtual ICollection<UserFirstdata> UserFirstdata { get; set; }
    }
}
