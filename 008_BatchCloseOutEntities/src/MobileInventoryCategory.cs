/*
 * Plain data record for one inventory category; MerchantId is a string here, unlike the long used
 * in MerchantVerification.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MobileInventoryCategory
    {
        public int Id { get; set; }
        public string CategoryName { get; set; }
        public string MerchantId { get; set; }
        public bool IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
