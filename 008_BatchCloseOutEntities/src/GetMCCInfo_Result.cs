/*
 * Holds a user's merchant category code with its merchant type id, last modification time and
 * user, and a nullable active flag.
 */
using System;

namespace BatchCloseOut.Entities
{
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
