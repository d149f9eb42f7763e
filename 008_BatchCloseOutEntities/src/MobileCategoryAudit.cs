/*
 * Audit copy of a category: the MobileCategory fields except ColorCode and OrderId, plus
 * AuditAction and AuditTimeStamp describing each recorded change to that category.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileCategoryAudit
    {
        public long ID { get; set; }
        public string CategoryName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string AuditAction { get; set; }
        public Nullable<System.DateTime> AuditTimeStamp { get; set; }
    }
}
