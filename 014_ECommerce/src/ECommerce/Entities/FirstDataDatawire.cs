/*
 * Entity linking a FirstDataId to a DatawireId, with creation audit fields, a DatawireInfo
 * navigation and the UserFirstdata rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace ECommerce.Entities
{
    public partial class FirstDataDatawire
    {
        public FirstDataDatawire()
        {
            // The collection starts empty so callers can add to it at once. A HashSet ignores the
            // same instance added twice.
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
