/*
 * Plain data record for one discount type: its id, type name and an optional active flag.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileDiscountType
    {
        public int TypeID { get; set; }
        public string Type { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
