/*
 * Holds one row linking a user to a merchant category code and a merchant type number.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    
    public partial class usp_GetMccInfo_Result
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string MerchantCategoryCode { get; set; }
        public int MerchantTypeId { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// IsActive is Nullable&lt;bool&gt; here, so null has to be handled separately from false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
    }
}
