/*
 * Plain data record for one modifier group with a name, Minimum and Maximum values, an active
 * flag, and creation and modification stamps.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileModifierGroup
    {
        public long ID { get; set; }
        public string ModifierGroup { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        /// <summary>
        /// Either bound may be null, independently of the other.
        /// </summary>
        public Nullable<int> Maximum { get; set; }
        public Nullable<int> Minimum { get; set; }
    }
}
