/*
 * Row joining two string ids, with a creation time and creator, one related info object and a
 * collection of related user rows.
 */
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public class FirstDataDatawire
    {
        public FirstDataDatawire()
        {
            // The collection starts as an empty HashSet, so a new instance can take items without
            // a null check, though the setter can still replace it.
            this.UserFirstdatas = new HashSet<UserFirstdata>();
        }

        public string FirstDataId { get; set; }
        public string DatawireId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }

        public virtual DatawireInfo DatawireInfo { get; set; }
        public virtual ICollection<UserFirstdata> UserFirstdatas { get; set; }
    }
}
