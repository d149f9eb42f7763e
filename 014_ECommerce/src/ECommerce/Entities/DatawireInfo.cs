/*
 * Holds one datawire record: its XML as text, audit fields, registration and active flags, and a
 * collection of related child items.
 */
using System;
using System.Collections.Generic;

namespace ECommerce.Entities
{
    public class DatawireInfo
    {
        public DatawireInfo()
        {
            // The constructor fills the collection with an empty HashSet, so a new instance can be
            // added to without a null check. The setter can still replace it.
            this.FirstDataDatawire = new HashSet<FirstDataDatawire>();
        }
    
        public string DatawireID { get; set; }
        public string DatwireXml { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<bool> IsRegistered { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<FirstDataDatawire> FirstDataDatawire { get; set; }
    }
}
