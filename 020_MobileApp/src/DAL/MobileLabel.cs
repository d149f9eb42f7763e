/*
 * Stores a label with a name, color code, OrderId, and created, modified, active and deleted
 * markers. CreatedBy and ModifiedBy are nullable int ids here, whereas MobileInventoryDetails
 * keeps them as strings.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class MobileLabel
    {
        public long ID { get; set; }
        public string LabelName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public bool IsDelete { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string ColorCode { get; set; }
        public Nullable<int> OrderId { get; set; }
    }
}
