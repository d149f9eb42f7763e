/*
 * Ties a user to a merchant category code and type id, with audit fields; GetMCCInfo_Result has
 * the same members, so values copy field by field.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class MCCInfo
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string MerchantCategoryCode { get; set; }
        public int MerchantTypeId { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
