/*
 * Links a user to a merchant category code and type id, with modification stamps and an IsActive
 * flag whose null is distinct from false.
 */
using System;

namespace ECommerce.Entities
{
    public class MCCInfo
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
