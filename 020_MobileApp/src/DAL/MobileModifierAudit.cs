/*
 * Repeats the MobileModifier columns except Quantity and ReOrder_Qty, and adds AuditAction and
 * AuditTimeStamp, so one instance can hold a modifier's values with the kind and time of a change.
 * Stock counts are not part of this record.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileModifierAudit
    {
        public long ID { get; set; }
        public string Modifier { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> ModifierGroupID { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string AuditAction { get; set; }
        public Nullable<System.DateTime> AuditTimeStamp { get; set; }
    }
}
