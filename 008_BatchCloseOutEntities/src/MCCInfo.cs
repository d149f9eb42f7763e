/*
 * Links a user to a merchant category code, held as a string, and a merchant type id, with
 * nullable audit and active fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MCCInfo
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string MerchantCategoryCode { get; set; }
        public int MerchantTypeId { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public bool? IsActive { get; set; }
    }
}
