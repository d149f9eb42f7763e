/*
 * Carries one row tying a user to a merchant category code and type id, with audit fields; its
 * members match MCCInfo one for one.
 */
namespace EMVRestaurant.Entities
{
    using System;
    
    public partial class GetMCCInfo_Result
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
