/*
 * Has the same members and types as MCCInfo: a user, a category code string, a merchant type id
 * and nullable audit fields.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class MCCInfo1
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
