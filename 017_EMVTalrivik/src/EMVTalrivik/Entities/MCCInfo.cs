/*
 * Links a UserId to a merchant category code and a MerchantTypeId. IsActive and ModifiedOn are
 * nullable, so an unset value is distinct from false or from any date.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class MCCInfo
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string MerchantCategoryCode { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public int MerchantTypeId { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
    }
}
