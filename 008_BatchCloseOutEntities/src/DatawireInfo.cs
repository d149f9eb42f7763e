using BatchCloseOut.Entities;
using System;
using System.Collections.Generic;

namespace BatchCloseOut.Entities
{
    public partial class DatawireInfo
    {
        /// <summary>
        /// The navigation collection is set to an empty set here so that code reading
        /// FirstDataDatawires on a new, unsaved DatawireInfo finds an empty collection rather than
        /// null.
        /// </summary>
        public DatawireInfo()
        {
            this.FirstDataDatawires = new HashSet<FirstDataDatawire>();
        }

        /// <summary>
        ///  Sets/gets the DatawireID  
        /// </summary> 
        public string DatawireID { get; set; }

        /// <summary>
        ///  Sets/gets the DatwireXml  
        /// </summary> 
        public string DatwireXml { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedOn  
        /// </summary> 
        public Nullable<System.DateTime> CreatedOn { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedBy  
        /// </summary> 
        public string CreatedBy { get; set; }

        /// <summary>
        ///  Sets/gets the ModifiedOn  
        /// </summary> 
        public Nullable<System.DateTime> ModifiedOn { get; set; }

        /// <summary>
        ///  Sets/gets the ModifiedBy  
        /// </summary> 
        public string ModifiedBy { get; set; }

        /// <summary>
        ///  Sets/gets the IsRegistered  
        /// </summary> 
        public Nullable<bool> IsRegistered { get; set; }

        /// <summary>
        ///  Sets/gets the IsActive  
        /// </summary> 
        public Nullable<bool> IsActive { get; set; }

        /// <summary>
        /// Virtual, so Entity Framework can override it for lazy loading. FirstDataDatawire rows
        /// link back to this record, and a HashSet drops an entity added twice.
        /// </summary>
        public virtual ICollection<FirstDataDatawire> FirstDataDatawires { get; set; }
    }
}
