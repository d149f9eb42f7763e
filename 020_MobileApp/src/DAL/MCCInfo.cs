/*
 * Ties a user id to a merchant category code and a merchant type id, with who changed it, when,
 * and an active flag that can be empty.
 */
namespace MobileApp.DAL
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
