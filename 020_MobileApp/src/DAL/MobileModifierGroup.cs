/*
 * Defines a modifier group by name with optional Maximum and Minimum values. Nothing in the class
 * checks that Minimum does not exceed Maximum or that either is non-negative.
 */
namespace MobileApp.DAL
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
        public Nullable<int> Maximum { get; set; }
        public Nullable<int> Minimum { get; set; }
    }
}
