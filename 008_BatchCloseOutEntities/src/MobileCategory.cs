/*
 * Plain data record for one category with a name, color code, active flag, OrderId, and creation
 * and modification stamps.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileCategory
    {
        public long ID { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy are integer ids here, while the inventory item records keep
        /// CreatedBy as a string.
        /// </summary>
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string ColorCode { get; set; }
        public Nullable<int> OrderId { get; set; }
    }
}
