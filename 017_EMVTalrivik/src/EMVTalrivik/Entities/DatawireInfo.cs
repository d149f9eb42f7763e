/*
 * Holds one datawire record: its ID, an XML string, creation and modification audit fields,
 * nullable registration and active flags, and a collection of related FirstDataDatawire items.
 */
using System;
using System.Collections.Generic;

namespace EMVTalrivik.Entities
{
   public class DatawireInfo
    {
        /// <summary>
        /// Starts the collection empty, so new instances can add items without a null check; the
        /// setter can still replace it.
        /// </summary>
        public DatawireInfo()
        {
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
